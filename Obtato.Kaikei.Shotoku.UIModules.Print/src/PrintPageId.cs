/*
 * Int32 page identifiers grouped by thousands: 1000s for the 課税 region, 2000s to 4000s for the
 * three 青色 groups, 5000s and 6000s for 白色, and 7000s for 内訳書.
 */
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    public class PrintPageId
    {
        /// <summary>
        /// PrintPageInfo's parameterless constructor also uses 0 for the page ID, matching this
        /// value.
        /// </summary>
        public const Int32 KPP_None = 0;

        #region 課税

        /// <summary>
        /// This region spans 1001 to 1032, but 1006, 1007, 1013 and 1014 are unassigned, so code
        /// must not assume the IDs are contiguous.
        /// </summary>
        public const Int32 KPP_KakuteiBPage1 = 1001;
        public const Int32 KPP_KakuteiBPage2 = 1002;
        public const Int32 KPP_Shinkoku3 = 1003;
        public const Int32 KPP_Shinkoku4Page1 = 1004;
        public const Int32 KPP_Shinkoku4Page2 = 1005;
        public const Int32 KPP_SengyoSenjuUchiwake = 1008;
        public const Int32 KPP_SonekiTsusan = 1009;
        public const Int32 KPP_DaishiPage1 = 1010;
        public const Int32 KPP_DaishiPage2 = 1011;
        public const Int32 KPP_ShotokuPage = 1012;

        public const Int32 KPP_JotoPage1 = 1015;
        public const Int32 KPP_JotoPage2 = 1016;
        public const Int32 KPP_FuhyoPage1 = 1017;
        public const Int32 KPP_FuhyoPage2 = 1018;

        /// <summary>
        /// Page 5 has two IDs, 5_1 and 5_2, so this series takes six consecutive values, 1019 to
        /// 1024.
        /// </summary>
        public const Int32 KPP_TochiTatePage1 = 1019;
        public const Int32 KPP_TochiTatePage2 = 1020;
        public const Int32 KPP_TochiTatePage3 = 1021;
        public const Int32 KPP_TochiTatePage4 = 1022;
        public const Int32 KPP_TochiTatePage5_1 = 1023;
        public const Int32 KPP_TochiTatePage5_2 = 1024;

        /// <summary>
        /// These eight values, 1025 to 1032, run without gaps.
        /// </summary>
        public const Int32 KPP_IryouhiKojo      = 1025;
        public const Int32 KPP_IryouhiKojoDaishi= 1026;
        public const Int32 KPP_SelfMedication   = 1027;
        public const Int32 KPP_SelfMedicationDaishi= 1028;
        public const Int32 KPP_FuyouShinzoku    = 1029;
        public const Int32 KPP_SakimonoMeisaiPage = 1030;
        public const Int32 KPP_SakimonoFuhyoPage = 1031;
        public const Int32 KPP_TaishokuShotokuHaigusha = 1032;

        #endregion

        #region 青色

        /// <summary>
        /// Each 青色 group has its own thousand with pages 1 to 4, so page n of a group is the group
        /// base plus n; for example, Nogyo page 3 is 3000 + 3 = 3003.
        /// </summary>
        public const Int32 KPP_B_IppanPage1 = 2001;
        public const Int32 KPP_B_IppanPage2 = 2002;
        public const Int32 KPP_B_IppanPage3 = 2003;
        public const Int32 KPP_B_IppanPage4 = 2004;

        public const Int32 KPP_B_NogyoPage1 = 3001;
        public const Int32 KPP_B_NogyoPage2 = 3002;
        public const Int32 KPP_B_NogyoPage3 = 3003;
        public const Int32 KPP_B_NogyoPage4 = 3004;

        public const Int32 KPP_B_FudosanPage1 = 4001;
        public const Int32 KPP_B_FudosanPage2 = 4002;
        public const Int32 KPP_B_FudosanPage3 = 4003;
        public const Int32 KPP_B_FudosanPage4 = 4004;

        #endregion

        #region 白色

        /// <summary>
        /// Only Ippan and Fudosan groups exist here, with two pages each at 5000 and 6000.
        /// </summary>
        public const Int32 KPP_W_IppanPage1 = 5001;
        public const Int32 KPP_W_IppanPage2 = 5002;

        public const Int32 KPP_W_FudosanPage1 = 6001;
        public const Int32 KPP_W_FudosanPage2 = 6002;

        #endregion

        #region 内訳書

        /// <summary>
        /// These two IDs form the last range, so any new group must avoid the thousands already in
        /// use.
        /// </summary>
        public const Int32 KPP_UchiwakePage = 7001;
        public const Int32 KPP_IchiranPage = 7002;

        #endregion
    }
}
