/*
 * Converts a transaction line's tax type and rate from the online service into the desktop tax
 * code (ZeiId), and works out a missing consumption-tax amount from a tax-inclusive line amount.
 * ConvertZeiId looks up the static conversion table by the (tax type, rate) pair. It then fills a
 * missing rate and the calculation method from the sub-account, the account and finally the
 * manager's defaults, and has the manager validate the result. Last, it adjusts the calculation
 * method for the suspense-tax accounts and for the invoice purchase kinds. AdjustZeiAmount first
 * asks ShouldCalcZeiAmount whether to compute at all, takes the rate from the cached account list
 * or from the line, extracts the tax with CalcZeiAmount and rounds it with RoundZeiAmount. Both
 * public methods depend on the injected ISmartManager for rates by date, global defaults,
 * validation and the suspense-account ids, while the lookup tables are only read here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.SmartRelation.Biz
{
    /// <summary>
    /// 消費税情報を取り扱う操作を管理します。
    /// </summary>
    public class SmartTaxInfoManager
    {
        /// <summary>
        /// Shared by every instance of the class. Every use in this class is a DebugFormat call
        /// that traces the chosen tax codes, the rate key, the rounding method and the
        /// suspense-account ids, so nothing here is logged above debug level.
        /// </summary>
        private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Supplies every value the class cannot derive from its own tables: the rate in force on a
        /// date, the global calculation and rounding defaults, the validity check on a finished
        /// code, and the two suspense-tax account ids. It is assigned only in the constructor. The
        /// static RoundZeiAmount receives it as a parameter instead of reading this field.
        /// </summary>
        private ISmartManager _smartManager;

        /// <summary>
        /// Maps the online service's rate codes to the desktop rate codes. Each desktop value
        /// appears once, so the reverse lookup in AdjustZeiAmount finds at most one service rate
        /// for a given desktop rate. The plain 8% and the reduced 8% stay separate entries on both
        /// sides.
        /// </summary>
        private readonly Dictionary<SmartZeiRate, RateKBN> taxConvertHash =
            new Dictionary<SmartZeiRate, RateKBN>
                {
                    { SmartZeiRate.None, RateKBN.ZID_R_None },
                    { SmartZeiRate.Parcent3, RateKBN.ZID_R_3Per },
                    { SmartZeiRate.Parcent5, RateKBN.ZID_R_5Per },
                    { SmartZeiRate.Parcent8, RateKBN.ZID_R_8Per },
                    { SmartZeiRate.Parcent10, RateKBN.ZID_R_10Per },
                    { SmartZeiRate.ParcentKeigen8, RateKBN.ZID_R_K8Per }
                };

        /// <summary>
        /// The manager is stored exactly as given and is not checked. A null manager shows up only
        /// when a method first reaches a manager call, for example a rated tax type in ConvertZeiId
        /// or a zero-tax line in AdjustZeiAmount.
        /// </summary>
        public SmartTaxInfoManager(ISmartManager smartManager)
        {
            // ConvertZeiId, the calculation path of AdjustZeiAmount and
            // IsKaribaraiOrKariukeShohizei all read this field. It is the only per-instance state
            // apart from taxConvertHash.
            _smartManager = smartManager;
        }

        /// <summary>
        /// One row of the conversion table. The service's (tax type, rate) pair is the key, and it
        /// yields the desktop taxation kind, business kind and rate.
        /// </summary>
        private class ZeiKbnConvertMapItem
        {
            /// <summary>
            /// The arguments follow the column order in the table's header comment. All five values
            /// are fixed at construction because the setters are private, so the rows of the shared
            /// static table cannot be altered through their properties.
            /// </summary>
            public ZeiKbnConvertMapItem(SmartZeiKbn smartZeiKbn, SmartZeiRate smartRateKbn, KazeiKBN kaikeiKazeiKbn, JigyoKBN kaikeiJigyoKbn, RateKBN kaikeiRateKbn)
            {
                SmartZeiKbn = smartZeiKbn;
                SmartRateKbn = smartRateKbn;
                KaikeiKazeiKbn = kaikeiKazeiKbn;
                KaikeiJigyoKbn = kaikeiJigyoKbn;
                KaikeiRateKbn = kaikeiRateKbn;
            }
            /// <summary>
            /// Together with SmartRateKbn this forms the lookup key that ConvertZeiId matches with
            /// FirstOrDefault. Nothing checks the pair for uniqueness when the table is built.
            /// </summary>
            public SmartZeiKbn SmartZeiKbn { get; private set; }
            /// <summary>
            /// SmartZeiRate.None here means the service sent no rate. For a rated kind it is the
            /// row that later triggers the fallback to the sub-account, account or date rate.
            /// </summary>
            public SmartZeiRate SmartRateKbn { get; private set; }
            /// <summary>
            /// Copied straight into zeiKBN.kazeiKBN. ConvertZeiId never changes it afterwards, so
            /// the taxation kind of a converted code always comes from the table.
            /// </summary>
            public KazeiKBN KaikeiKazeiKbn { get; private set; }
            /// <summary>
            /// Copied into zeiKBN.jigyoKBN. Only the simplified-taxation rows KazeiUriageKani1 to 6
            /// and KazeiUriageHenkan1 to 6 carry a business kind other than ZID_J_Fumei.
            /// </summary>
            public JigyoKBN KaikeiJigyoKbn { get; private set; }
            /// <summary>
            /// This is only a starting value. ConvertZeiId replaces it when the service rate is
            /// None on a rated kind, and forces it to None for unrated kinds. Rows for unrated
            /// kinds with a real service rate, such as Other or YushutuUriage at Parcent10, already
            /// hold ZID_R_None.
            /// </summary>
            public RateKBN KaikeiRateKbn { get; private set; }
        }

        /// <summary>
        /// スマートの税区分・税率から会計の消費税区分への変換表
        /// </summary>
        private static List<ZeiKbnConvertMapItem> _zeiKbnConvertMap = new List<ZeiKbnConvertMapItem>
            {
                    /* SmartZeiKbn, SmartRateKbn, KaikeiKazeiKbn, KaikeiJigyoKbn, KaikeiRateKbn */
                new ZeiKbnConvertMapItem(SmartZeiKbn.None, SmartZeiRate.None, KazeiKBN.ZID_K_None, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                new ZeiKbnConvertMapItem(SmartZeiKbn.Other, SmartZeiRate.None, KazeiKBN.ZID_K_TaishoGai, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 課税売上 */
                /* 3% SmartZeiKbn.KazeiUriageKani〇 は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriage,SmartZeiRate.None,KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriage,SmartZeiRate.Parcent5,KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriage,SmartZeiRate.Parcent8,KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriage,SmartZeiRate.Parcent10,KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriage,SmartZeiRate.ParcentKeigen8,KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),

                /* 課税売上(事業区分不明) */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageUnknown, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                /* 課税売上(簡易課税 事業区分別) */
                /* 3% SmartZeiKbn.KazeiUriageKani〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani1, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_1, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani2, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_2, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_3, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani4, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_4, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani5, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_5, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani6, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_6, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageUnknown, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani1, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_1, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani2, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_2, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_3, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani4, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_4, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani5, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_5, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani6, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_6, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageUnknown, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani1, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_1, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani2, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_2, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_3, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani4, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_4, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani5, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_5, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani6, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_6, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageUnknown, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani1, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_1, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani2, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_2, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_3, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani4, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_4, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani5, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_5, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani6, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_6, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageUnknown, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani1, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_1, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani2, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_2, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani3, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_3, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani4, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_4, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani5, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_5, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageKani6, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_T, JigyoKBN.ZID_J_6, RateKBN.ZID_R_5Per),

                /* 課税売上返還 */
                /* 3% SmartZeiKbn.KazeiUriageHenkan〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkanUnknown, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan1, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_1, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan2, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_2, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan3, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_3, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan4, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_4, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan5, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_5, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan6, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_6, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkanUnknown, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan1, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_1, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan2, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_2, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan3, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_3, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan4, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_4, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan5, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_5, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan6, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_6, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkanUnknown, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan1, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_1, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan2, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_2, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan3, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_3, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan4, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_4, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan5, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_5, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan6, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_6, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkanUnknown, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan1, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_1, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan2, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_2, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan3, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_3, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan4, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_4, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan5, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_5, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan6, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_6, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkanUnknown, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan1, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_1, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan2, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_2, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan3, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_3, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan4, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_4, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan5, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_5, RateKBN.ZID_R_5Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiUriageHenkan6, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_H, JigyoKBN.ZID_J_6, RateKBN.ZID_R_5Per),

                /* 課税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaore, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaore, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaore, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaore, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaore, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 課税売上貸倒回収 */
                /* 3% SmartZeiKbn.KazeiuriageKashidaoreKaishu〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaoreKaishu, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiUri_KK, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaoreKaishu, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiUri_KK, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaoreKaishu, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiUri_KK, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaoreKaishu, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiUri_KK, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiuriageKashidaoreKaishu, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiUri_KK, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* (輸出免税)売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriage, SmartZeiRate.None, KazeiKBN.ZID_K_YushutuUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 輸出免税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_YushutuUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 輸出免税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageKashidaore, SmartZeiRate.None, KazeiKBN.ZID_K_YushutuUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriage, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageKashidaore, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutu, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiShisanUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiShisanUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuKahidaore, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiShisanUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 対象外売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.TaishodgaiUriage, SmartZeiRate.None, KazeiKBN.ZID_K_TaishoGaiUri, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 有価証券譲渡 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YukashokenJoto, SmartZeiRate.None, KazeiKBN.ZID_K_YuukaShoken, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 課税対応仕入 */
                /* 3% SmartZeiKbn.KazeitaiouShiire〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiire, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 課税対応仕入返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiireHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiireHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiireHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiireHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeitaiouShiireHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 非課税対応仕入 */
                /* 3% SmartZeiKbn.HikazeitaiouShiire〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiire, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiire, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiire, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiire, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiire, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 非課税対応仕入返還 */
                /* 3% SmartZeiKbn.HikazeitaiouShiireHenkan〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiireHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiireHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiireHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiireHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeitaiouShiireHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 共通対応仕入 */
                /* 3% SmartZeiKbn.KyotuTaiouShiire〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiire, SmartZeiRate.None, KazeiKBN.ZID_K_KyotuShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiire, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KyotuShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiire, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KyotuShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiire, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KyotuShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiire, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KyotuShire_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 共通対応仕入返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiireHenkan, SmartZeiRate.None, KazeiKBN.ZID_K_KyotuShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiireHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KyotuShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiireHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KyotuShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiireHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KyotuShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouShiireHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KyotuShire_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 課税対応輸入(本体) */
                /* 3% SmartZeiKbn.KazeiTaiouUnyuHontai〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuHontai, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuHontai, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuHontai, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuHontai, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuHontai, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 非課税対応輸入(本体) */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuHontai, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuHontai, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuHontai, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuHontai, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuHontai, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 共通対応輸入(本体) */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuHontai, SmartZeiRate.None, KazeiKBN.ZID_K_KyotuKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuHontai, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KyotuKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuHontai, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KyotuKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuHontai, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KyotuKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuHontai, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KyotuKamotsuTaika_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 課税対応輸入(税額) */
                /* 3% SmartZeiKbn.KazeiTaiouUnyuTax〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuTax, SmartZeiRate.None, KazeiKBN.ZID_K_KazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuTax, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuTax, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuTax, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaiouUnyuTax, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),


                /* 非課税対応輸入(税額) */
                /* 3% SmartZeiKbn.HikazeiTaiouUnyuTax〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuTax, SmartZeiRate.None, KazeiKBN.ZID_K_HiKazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuTax, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuTax, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuTax, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiTaiouUnyuTax, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 共通対応輸入(税額) */
                /* 3% SmartZeiKbn.KyotuTaiouUnyuTax〇は存在しない */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuTax, SmartZeiRate.None, KazeiKBN.ZID_K_KyotuKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuTax, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KyotuKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuTax, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KyotuKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuTax, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KyotuKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KyotuTaiouUnyuTax, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KyotuKamotsuZei_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),


                /* 地方税(貨物割) */
                new ZeiKbnConvertMapItem(SmartZeiKbn.ChihoTaxKamotuwari, SmartZeiRate.None, KazeiKBN.ZID_K_KamotsuChiho, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.ChihoTaxKamotuwari, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_KamotsuChiho, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_10Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.ChihoTaxKamotuwari, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_KamotsuChiho, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_K8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.ChihoTaxKamotuwari, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_KamotsuChiho, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_8Per),
                new ZeiKbnConvertMapItem(SmartZeiKbn.ChihoTaxKamotuwari, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_KamotsuChiho, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_5Per),

                /* 非課税仕入 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShiire, SmartZeiRate.None, KazeiKBN.ZID_K_HikazeiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 課税対象外仕入 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaishogaiShiire, SmartZeiRate.None, KazeiKBN.ZID_K_TaishoGaiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 不明 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.Unknown, SmartZeiRate.None, KazeiKBN.ZID_K_Fumei, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 様々な税率が ZID_K_TaishoGai(対象外) に該当してしまう */
                new ZeiKbnConvertMapItem(SmartZeiKbn.Other, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_TaishoGai, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.Other, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_TaishoGai, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.Other, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_TaishoGai, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.Other, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_TaishoGai, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 輸出免税売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriage, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_YushutuUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriage, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_YushutuUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriage, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_YushutuUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriage, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_YushutuUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 輸出免税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_YushutuUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_YushutuUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_YushutuUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_YushutuUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 輸出免税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageKashidaore, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_YushutuUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageKashidaore, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_YushutuUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageKashidaore, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_YushutuUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YushutuUriageKashidaore, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_YushutuUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriage, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriage, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriage, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriage, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageKashidaore, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageKashidaore, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageKashidaore, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiUriageKashidaore, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutu, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiShisanUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutu, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiShisanUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutu, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiShisanUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutu, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiShisanUri_T, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上返還 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuHenkan, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiShisanUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuHenkan, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiShisanUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuHenkan, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiShisanUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuHenkan, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiShisanUri_H, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課輸出免税売上貸倒 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuKahidaore, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HiKazeiShisanUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuKahidaore, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HiKazeiShisanUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuKahidaore, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HiKazeiShisanUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShisanYushutuKahidaore, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HiKazeiShisanUri_K, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 対象外売上 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.TaishodgaiUriage, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_TaishoGaiUri, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.TaishodgaiUriage, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_TaishoGaiUri, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.TaishodgaiUriage, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_TaishoGaiUri, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.TaishodgaiUriage, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_TaishoGaiUri, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 有価証券譲渡 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.YukashokenJoto, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_YuukaShoken, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YukashokenJoto, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_YuukaShoken, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YukashokenJoto, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_YuukaShoken, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.YukashokenJoto, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_YuukaShoken, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 非課税仕入 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShiire, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_HikazeiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShiire, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_HikazeiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShiire, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_HikazeiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.HikazeiShiire, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_HikazeiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),

                /* 課税対象外仕入 */
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaishogaiShiire, SmartZeiRate.Parcent10, KazeiKBN.ZID_K_TaishoGaiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaishogaiShiire, SmartZeiRate.ParcentKeigen8, KazeiKBN.ZID_K_TaishoGaiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaishogaiShiire, SmartZeiRate.Parcent8, KazeiKBN.ZID_K_TaishoGaiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
                new ZeiKbnConvertMapItem(SmartZeiKbn.KazeiTaishogaiShiire, SmartZeiRate.Parcent5, KazeiKBN.ZID_K_TaishoGaiShire, JigyoKBN.ZID_J_Fumei, RateKBN.ZID_R_None),
            };

        /// <summary>
        /// 消費税率ありの税区分一覧
        /// </summary>
        private static readonly List<SmartZeiKbn> hasTaxRateTable = new List<SmartZeiKbn>
            {
                SmartZeiKbn.KazeiUriage,
                SmartZeiKbn.KazeiUriageUnknown,
                SmartZeiKbn.KazeiUriageKani1,
                SmartZeiKbn.KazeiUriageKani2,
                SmartZeiKbn.KazeiUriageKani3,
                SmartZeiKbn.KazeiUriageKani4,
                SmartZeiKbn.KazeiUriageKani5,
                SmartZeiKbn.KazeiUriageKani6,
                SmartZeiKbn.KazeiUriageHenkan,
                SmartZeiKbn.KazeiUriageHenkanUnknown,
                SmartZeiKbn.KazeiUriageHenkan1,
                SmartZeiKbn.KazeiUriageHenkan2,
                SmartZeiKbn.KazeiUriageHenkan3,
                SmartZeiKbn.KazeiUriageHenkan4,
                SmartZeiKbn.KazeiUriageHenkan5,
                SmartZeiKbn.KazeiUriageHenkan6,
                SmartZeiKbn.KazeiuriageKashidaore,
                SmartZeiKbn.KazeiuriageKashidaoreKaishu,
                SmartZeiKbn.KazeitaiouShiire,
                SmartZeiKbn.KazeitaiouShiireHenkan,
                SmartZeiKbn.HikazeitaiouShiire,
                SmartZeiKbn.HikazeitaiouShiireHenkan,
                SmartZeiKbn.KyotuTaiouShiire,
                SmartZeiKbn.KyotuTaiouShiireHenkan,
                SmartZeiKbn.KazeiTaiouUnyuHontai,
                SmartZeiKbn.HikazeiTaiouUnyuHontai,
                SmartZeiKbn.KyotuTaiouUnyuHontai,
                SmartZeiKbn.KazeiTaiouUnyuTax,
                SmartZeiKbn.HikazeiTaiouUnyuTax,
                SmartZeiKbn.KyotuTaiouUnyuTax,
                SmartZeiKbn.ChihoTaxKamotuwari,
            };

        /// <summary>
        /// 輸入(本体・税額)・地方税(貨物割)の税区分一覧
        /// </summary>
        private static readonly List<SmartZeiKbn> isKamotsuChihoTable = new List<SmartZeiKbn>
            {
                SmartZeiKbn.KazeiTaiouUnyuHontai,
                SmartZeiKbn.HikazeiTaiouUnyuHontai,
                SmartZeiKbn.KyotuTaiouUnyuHontai,
                SmartZeiKbn.KazeiTaiouUnyuTax,
                SmartZeiKbn.HikazeiTaiouUnyuTax,
                SmartZeiKbn.KyotuTaiouUnyuTax,
                SmartZeiKbn.ChihoTaxKamotuwari,
            };

        /// <summary>
        /// スマートの税区分・税率を消費税区分コードに変換します。
        /// </summary>
        /// <param name="torihikiDate"></param>
        /// <param name="taxType"></param>
        /// <param name="taxRateType"></param>
        /// <param name="taxAmount"></param>
        /// <param name="kanjo"></param>
        /// <returns></returns>
        /// <param name="hojo"></param>
        public ZeiId ConvertZeiId(DateTime torihikiDate, SmartZeiKbn taxType, SmartZeiRate taxRateType, decimal taxAmount, SmartKanjoRecord kanjo, SmartHojoRecord? hojo)
        {
            // 未定義の税区分・税率の場合は「不明」を返す
            if (!Enum.IsDefined(typeof(SmartZeiKbn), taxType) || !Enum.IsDefined(typeof(SmartZeiRate), taxRateType))
            {
                // Values outside either enum, such as raw integers cast in from the service
                // payload, are reported as "unknown" rather than looked up.
                return ZeiId.Fumei;
            }

            // A blank tax type skips the conversion table. It returns the null tax id with only
            // the rate filled in from taxConvertHash. The indexer throws KeyNotFoundException for
            // a rate that has no entry there.
            if (taxType == SmartZeiKbn.None)
            {
                // The result starts from ZeiId.Null instead of a fresh Init. Every field other
                // than the rate therefore keeps whatever ZeiId.Null holds.
                var nullZeiId = ZeiId.Null;
                // For example, taxRateType Parcent10 sets ZID_R_10Per and ParcentKeigen8 sets
                // ZID_R_K8Per. No account default, date lookup or calculation method is applied on
                // this path.
                nullZeiId.zeiKBN.rateKBN = taxConvertHash[taxRateType];
                // This path returns without the IsValidZeiKBN check, without the suspense-account
                // and invoice adjustments and without the debug logging that the table path goes
                // through.
                return nullZeiId;
            }

            // The first row that matches wins. If a pair is added twice, only the earlier row has
            // any effect. A pair that has no row at all, such as any 3% combination for a tax type
            // without one, falls through to "unknown" below.
            var item = _zeiKbnConvertMap.FirstOrDefault(x =>
                x.SmartZeiKbn == taxType && x.SmartRateKbn == taxRateType);

            // Reached, for example, by KazeiUriage with Parcent3, which has no row, or by Unknown
            // with any rate other than None, because Unknown has only a None row.
            if (item == null)
            {
                // This early return makes no manager call. A pair outside the table never consults
                // the sub-account, the account or the validity check.
                return ZeiId.Fumei;
            }

            // Init runs before the table values are copied in. Any field this method does not set
            // afterwards keeps its initialised value.
            var zeiId = new ZeiId();
            // zeiKeisanKBN keeps its Init value only until the HasTaxRate branch below, and that
            // branch sets it on both sides.
            zeiId.Init();

            // 変換表の消費税区分を設定
            zeiId.zeiKBN.kazeiKBN = item.KaikeiKazeiKbn;
            // For example, KazeiUriageKani3 with Parcent10 yields KazeiUri_T, ZID_J_3 and
            // ZID_R_10Per. KazeiUriageUnknown with the same rate yields ZID_J_Fumei instead.
            zeiId.zeiKBN.jigyoKBN = item.KaikeiJigyoKbn;
            // For KazeiuriageKashidaore with SmartZeiRate.None, the row puts ZID_R_None here
            // first. Because that kind is rated, the branch below then replaces it from the
            // sub-account, the account or the date.
            zeiId.zeiKBN.rateKBN = item.KaikeiRateKbn;

            // Only the kinds listed in hasTaxRateTable get a rate and a calculation method. For
            // every other kind both are forced to None, whatever the table row said.
            if (HasTaxRate((int)taxType))
            {
                // 消費税率がついていない場合は補助科目、勘定科目のデフォルト消費税率をとってくる
                if (taxRateType == SmartZeiRate.None)
                {
                    // When a sub-account is given, its setting is used even if the account has a
                    // different one. If the sub-account's rate is None, the default by date is
                    // used, not the account's rate.
                    int? kanjoRateKbn = hojo == null ? kanjo.rateKBN : hojo.Value.rateKBN;
                    // The comparison is on the raw int. Any stored value other than ZID_R_None is
                    // cast to RateKBN and kept, and then goes into the IsValidZeiKBN check
                    // together with the rest of the code.
                    if (kanjoRateKbn != (int) RateKBN.ZID_R_None)
                    {
                        // For example, a KazeitaiouShiire line with no rate, posted to an account
                        // whose rate is ZID_R_K8Per and with no sub-account, ends with rateKBN
                        // ZID_R_K8Per even though its table row gave ZID_R_None.
                        zeiId.zeiKBN.rateKBN = (RateKBN) kanjoRateKbn;
                    }
                    else
                    {
                        // No rate on the line or on the account or sub-account, so the rate in
                        // force on the transaction date is used.
                        zeiId.zeiKBN.rateKBN =
                            ComUtil.GetValue<DateTime, RateKBN>(_smartManager.GetZeiRate, torihikiDate);
                    }
                }

                // The calculation method follows the same precedence as the rate: sub-account
                // first, then account, then the global default when the chosen one is None.
                int? kanjoZeiKeisanKbn = hojo == null ? kanjo.zeiKeisanKBN : hojo.Value.zeiKeisanKBN;
                // Unlike the rate fallback, this runs for every rated kind, even when the service
                // sent an explicit rate. The service never supplies a calculation method, so it
                // always comes from the records or the default.
                if (kanjoZeiKeisanKbn != (int) ZeiKeisanKBN.ZID_C_None)
                {
                    // A stored bekki value can still be changed further down, to sotozei for the
                    // invoice purchase kinds. For the suspense-tax accounts the method is set to
                    // bekki whatever is stored here.
                    zeiId.zeiKeisanKBN = (ZeiKeisanKBN) kanjoZeiKeisanKbn;
                }
                else
                {
                    // The global default is fetched through the manager on every call that reaches
                    // this branch. Nothing is cached in this class.
                    zeiId.zeiKeisanKBN = ComUtil.GetValue<ZeiKeisanKBN>(_smartManager.GetZeiKeisanKBN);
                }
            }
            else
            {
                // For example, HikazeiUriage with Parcent10 matches its table row, but rateKBN
                // still ends as ZID_R_None here, as it does for any kind missing from
                // hasTaxRateTable.
                zeiId.zeiKBN.rateKBN = RateKBN.ZID_R_None;
                // With the method set to None, the invoice rule below cannot fire for these kinds,
                // and none of them is an invoice kind anyway. The suspense-account rule still sets
                // bekki for them when the account matches.
                zeiId.zeiKeisanKBN = ZeiKeisanKBN.ZID_C_None;
            }

            //  もし不正の組み合わせであれば、「不明」を返す
            var isValidZei = ComUtil.GetValue<ZeiKBN, bool>(_smartManager.IsValidZeiKBN, zeiId.zeiKBN);
            // The combination is checked before the bekki/sotozei adjustments below. Those
            // adjustments change only the calculation method, not the checked tax code.
            if (!isValidZei)
            {
                // The code built so far is discarded and only the fixed unknown code leaves the
                // method. None of the suspense or invoice adjustments run for a rejected
                // combination.
                return ZeiId.Fumei;
            }

            // This check comes after the invoice rule would apply, so it takes precedence over it.
            // Lines posted to the suspense consumption-tax accounts are always bekki, whatever the
            // account or sub-account setting.
            if (IsKaribaraiOrKariukeShohizei(kanjo.kanjoId))
            {
                // 仮受消費税・仮払消費税の場合は、常に「別記」とする
                zeiId.zeiKeisanKBN = ZeiKeisanKBN.ZID_C_Bekki;
            }
            else
            {
                // インボイス対象の税区分で「別記」の場合は「外税」として扱う
                if (IsInvoiceTaisho(taxType) && zeiId.zeiKeisanKBN == ZeiKeisanKBN.ZID_C_Bekki)
                {
                    // For the six purchase kinds in IsInvoiceTaisho, a bekki method from the
                    // account or the defaults is stored as sotozei instead.
                    zeiId.zeiKeisanKBN = ZeiKeisanKBN.ZID_C_Sotozei;
                }
            }

            // Debug logging of the final code. It runs only on the success path; the early
            // "unknown" returns log nothing.
            Log.DebugFormat("zeiKeisanKBN[{0}]", zeiId.zeiKeisanKBN);
            Log.DebugFormat("jigyoKBN[{0}]", zeiId.zeiKBN.jigyoKBN);
            Log.DebugFormat("kazeiKBN[{0}]", zeiId.zeiKBN.kazeiKBN);
            Log.DebugFormat("rateKBN[{0}]", zeiId.zeiKBN.rateKBN);

            // The returned code holds the table's taxation and business kinds and a rate from the
            // service, the records or the date. Its calculation method may have been overridden by
            // the suspense-account or invoice rule.
            return zeiId;
        }

        /// <summary>
        /// This takes an int so that both the enum here and the raw TaxType integer of a detail
        /// line can be checked against the same list.
        /// </summary>
        private static bool HasTaxRate(int zeiId)
        {
            // Exists scans the 31 listed kinds one by one. An int outside the enum's values
            // matches none of them, so the answer is false and the caller treats the kind as
            // unrated.
            return hasTaxRateTable.Exists(m => (int)m == zeiId);
        }

        /// <summary>
        /// These are the purchase kinds that ConvertZeiId switches from bekki to sotozei.
        /// </summary>
        private static bool IsInvoiceTaisho(SmartZeiKbn zeiId)
        {
            // All six cases are rated kinds in hasTaxRateTable. By the time ConvertZeiId applies
            // the invoice rule to one of them, its calculation method has therefore already been
            // filled.
            switch (zeiId)
            {
                // Purchases for taxable sales, together with their returns on the next case.
                case SmartZeiKbn.KazeitaiouShiire:
                case SmartZeiKbn.KazeitaiouShiireHenkan:
                // Purchases for non-taxable sales, together with their returns.
                case SmartZeiKbn.HikazeitaiouShiire:
                case SmartZeiKbn.HikazeitaiouShiireHenkan:
                // Purchases common to both kinds of sales, together with their returns.
                case SmartZeiKbn.KyotuTaiouShiire:
                case SmartZeiKbn.KyotuTaiouShiireHenkan:
                    return true;

                // Sales kinds, the import and local cargo-tax kinds and every unrated kind fall
                // here, so a bekki method on them stays bekki.
                default:
                    return false;
            }
        }

        /// <summary>
        /// 明細の入力金額から消費税額を計算する
        /// 対象条件
        /// ・消費税額が０
        /// ・消費税区分が消費税率ありの区分
        /// 計算式：
        ///   消費税額を「切り捨て」「切り上げ」「四捨五入」で端数処理（該当しない場合は切り捨て）
        ///   ・消費税額（５％）＝（明細の金額＊５）／１０５
        ///   ・消費税額（８％）＝（明細の金額＊８）／１０８
        ///   ・消費税額（１０％）＝（明細の金額＊１０）／１１０
        /// </summary>
        /// <param name="torihikiDate">取引日</param>
        /// <param name="meisai">明細</param>
        /// <param name="kanjo">勘定科目テーブルレコード</param>
        /// <param name="hojo">補助科目テーブルレコード</param>
        /// <returns>計算済み消費税額</returns>
        public double AdjustZeiAmount(
            DateTime torihikiDate,
            TorihikiMeisaiDataContract meisai,
            SmartKanjoRecord kanjo,
            SmartHojoRecord? hojo)
        {
            // A line that already carries a tax amount keeps it unchanged, and so does a line
            // whose tax type has no rate. No rounding is applied to either.
            if (!ShouldCalcZeiAmount(meisai))
            {
                // The decimal becomes a double only for the return type. Precision is lost only
                // for amounts beyond roughly 15 significant digits.
                return (double)meisai.TaxAmount;
            }

            // The rounding method is read once and used on both calculation paths below.
            var numRound = GetNumRound(kanjo, hojo);

            // This always holds here, because ShouldCalcZeiAmount returned true only for a zero
            // tax amount.
            if (meisai.TaxAmount == 0.0m)
            {
                // 勘定科目に消費税率が設定されている場合は、その税率で計算する
                foreach (var k in KamokuCache.Instance.CurrentKamokuList)
                {
                    // Each cached account is compared with the line's account id. new Guid throws
                    // FormatException when KanjoId is not in GUID form.
                    if (k.dsGUID != new Guid(meisai.KanjoId))
                    {
                        // A new Guid is built for every cached account. When the list is empty,
                        // the loop is skipped and the line's own rate is used below.
                        continue;
                    }

                    // An account whose rate is None is skipped. If no matching account has a rate,
                    // the loop ends and the line's own rate is used below.
                    var rateKbn = (RateKBN)k.rateKBN;
                    // For example, a matching account with ZID_R_None on a line with TaxRateType
                    // Parcent8 is passed over. If no other match has a rate, the line's Parcent8
                    // decides the amount.
                    if (rateKbn == RateKBN.ZID_R_None)
                    {
                        continue;
                    }

                    // The line's own rate is kept unless the account rate maps back to a service
                    // rate in taxConvertHash.
                    var zeiRate = (SmartZeiRate)meisai.TaxRateType;
                    // Each desktop rate appears once in taxConvertHash, so at most one key matches
                    // and the enumeration order cannot change the result. ZID_R_K8Per maps back to
                    // ParcentKeigen8, and ZID_R_8Per maps back to Parcent8.
                    foreach (var elem in taxConvertHash)
                    {
                        if (elem.Value == rateKbn)
                        {
                            zeiRate = elem.Key;
                            // Stopping at the first match is enough because the values are unique.
                            break;
                        }
                    }

                    // The first matching account that has a rate decides the amount. Any later
                    // entries are not looked at.
                    var calcedZeiAmount = CalcZeiAmount(torihikiDate, (double)meisai.Amount, (int)zeiRate);
                    // The rounding method comes from the kanjo and hojo records passed in, not
                    // from the matched cache entry k. Only the rate is taken from the cached
                    // account.
                    return RoundZeiAmount(_smartManager, calcedZeiAmount, numRound);
                }
            }

            // Reached when no cached account has the line's KanjoId or every match has rate None.
            // The line's TaxRateType int is passed as it is, and CalcZeiAmount replaces a value
            // equal to ZID_R_None with the rate for the date.
            var zeiAmount = CalcZeiAmount(torihikiDate, (double)meisai.Amount, meisai.TaxRateType);
            // Rounding is the same as on the account path, so the two paths differ only in which
            // rate reaches CalcZeiAmount.
            return RoundZeiAmount(_smartManager, zeiAmount, numRound);
        }

        /// <summary>
        /// Tax is worked out only for lines that arrive with a zero tax amount and a tax type that
        /// carries a rate.
        /// </summary>
        private static bool ShouldCalcZeiAmount(TorihikiMeisaiDataContract c)
        {
            // Any non-zero amount, positive or negative, counts as already calculated. Decimal
            // equality ignores scale, so a stored 0.00 still counts as zero and triggers
            // calculation.
            if (c.TaxAmount != 0.0m)
            {
                return false;
            }
            // c.TaxType is the raw int from the line. It is compared with the values in
            // hasTaxRateTable without an Enum.IsDefined test, and an undefined value simply gives
            // false.
            return HasTaxRate(c.TaxType);
        }

        /// <summary>
        /// A supplied sub-account wins even when its own method is RoundNothing. In that case the
        /// global method is used, not the account's. The stored int is cast unchecked, and a value
        /// that RoundZeiAmount does not handle is truncated there.
        /// </summary>
        private static NUMROUND GetNumRound(SmartKanjoRecord kanjo, SmartHojoRecord? hojo)
        {
            // The sub-account's rounding method takes precedence over the account's. RoundNothing
            // is resolved later in RoundZeiAmount.
            return hojo != null ? (NUMROUND)hojo.Value.roundMethod : (NUMROUND)kanjo.roundMethod;
        }

        /// <summary>
        /// Returns the unrounded tax part of a tax-inclusive amount. Rounding is left to
        /// RoundZeiAmount, and the sign of the amount carries through, so a negative amount gives
        /// negative tax.
        /// </summary>
        private double CalcZeiAmount(DateTime torihikiDate, double amount, int rateKbn)
        {
            // The key is logged as it was received, before the date fallback below can replace it.
            Log.DebugFormat("rateKbn[{0}]", rateKbn);
            // A None rate is resolved to the rate in force on the transaction date before the
            // percentage lookup.
            if (rateKbn == (int) RateKBN.ZID_R_None)
            {
                // The resolved rate goes through the same percentage lookup. If the manager
                // returns a value with no entry, such as ZID_R_None itself, the result is zero.
                rateKbn = (int)ComUtil.GetValue<DateTime, RateKBN>(_smartManager.GetZeiRate, torihikiDate);
            }

            // The reduced 8% and the standard 8% share the same percentage here. Only the tax code
            // differs between them.
            var taxParcentDic = new Dictionary<int, double>
                    {
                        { (int)RateKBN.ZID_R_10Per, 10.0 },
                        { (int)RateKBN.ZID_R_K8Per, 8.0 },
                        { (int)RateKBN.ZID_R_8Per, 8.0 },
                        { (int)RateKBN.ZID_R_5Per, 5.0 },
                        { (int)RateKBN.ZID_R_3Per, 3.0 },
                    };

            double taxParcent;
            // The dictionary is rebuilt on every call. For example, 1030 at ZID_R_3Per gives
            // 1030*3/103 = 30, and an amount of zero gives zero at any rate.
            if (taxParcentDic.TryGetValue(rateKbn, out taxParcent))
            {
                // The amount includes tax, so this extracts the tax part. For example, 1100 at 10%
                // gives 1100*10/110 = 100, and 1080 at 8% gives 80. An amount of 1000 at 10% gives
                // 90.909..., which is rounded afterwards.
                return (amount * taxParcent) / (100.0 + taxParcent);
            }

            // A rate with no percentage entry yields zero tax rather than an error.
            return 0.0;
        }

        private static double RoundZeiAmount(ISmartManager smartManager, double zeiAmount, NUMROUND numRound)
        {
            Log.DebugFormat("numRound[{0}]", numRound);
            // RoundNothing means no per-account choice was set, so the globally configured method
            // applies.
            if (numRound == NUMROUND.RoundNothing)
            {
                numRound = (NUMROUND)ComUtil.GetValue<int>(smartManager.GetRoundMethod);
            }

            // With 90.909: RoundDown gives 90, RoundUp gives 91 and RoundOff gives 91. For
            // negative amounts, such as returns, Truncate moves toward zero: -90.909 becomes -90.
            // Ceiling also gives -90 there, and RoundOff gives -91.
            var roundDic = new Dictionary<NUMROUND, Func<double, double>>
                {
                    { NUMROUND.RoundDown, (double zei) => Math.Truncate(zei) },
                    { NUMROUND.RoundUp, (double zei) => Math.Ceiling(zei) },
                    { NUMROUND.RoundOff, (double zei) => Math.Round(zei, 0, MidpointRounding.AwayFromZero) },
                };

            Func<double, double> func;
            // By this point numRound is either the per-record value or the global one that
            // replaced RoundNothing. A global value of RoundNothing also has no dictionary entry.
            if (roundDic.TryGetValue(numRound, out func))
            {
                // With AwayFromZero, RoundOff takes 100.5 to 101 and -100.5 to -101. RoundUp
                // leaves an exact 100.0 unchanged, and RoundDown does the same.
                return func(zeiAmount);
            }

            // Any method missing from the dictionary, including an unknown value from the global
            // setting, is treated as truncation.
            return roundDic[NUMROUND.RoundDown](zeiAmount);
        }

        /// <summary>
        /// This compares the account id with the suspense-paid and suspense-received
        /// consumption-tax account ids. Both ids are fetched from the manager on every call.
        /// </summary>
        private bool IsKaribaraiOrKariukeShohizei(int kanjoId)
        {
            // Both ids are fetched before the comparison, so every call makes two manager calls
            // even when the first id already matches.
            int karibaraiId = ComUtil.GetValue<int>(_smartManager.GetKaribaraiId);
            int karikukeId = ComUtil.GetValue<int>(_smartManager.GetKarikukeId);
            // These three logs show the values that the comparison below uses.
            Log.DebugFormat("karibaraiId[{0}]", karibaraiId);
            Log.DebugFormat("kariukeId[{0}]", karikukeId);
            Log.DebugFormat("s.kanjoId[{0}]", kanjoId);

            // A match on either id makes ConvertZeiId force the bekki method.
            return kanjoId == karibaraiId || kanjoId == karikukeId;
        }
    }
}
