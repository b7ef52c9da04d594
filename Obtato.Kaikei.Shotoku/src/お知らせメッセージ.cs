/*
 * Turns each notice message ID into the text to display, optional detail text, the screen to open
 * and the help topic, and sorts IDs into error, warning and information by the first letter of
 * their enum names. Every lookup is its own switch over the same enum, so an ID added to the enum
 * needs a case in each one, and the lookups differ in what they do for an ID they do not list. A
 * second class turns additional-phrase IDs into resource text the same way.
 */
using System;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Properties = Obtato.Kaikei.Shotoku.Contract.Properties;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// All members are lookups on the ID alone, except GetTargetScreen, which also takes the 不動産兼業
    /// flag.
    /// </summary>
    public static class お知らせメッセージ
    {
        /// <summary>
        /// Returns the main text. Resource keys follow no numeric pattern from the IDs, and several
        /// IDs share one key: A006, A007 and A008 all give MSG_0106, A009 to A012 all give
        /// MSG_0201, and A102 and A103 both give MSG_0202, so the text alone cannot tell these IDs
        /// apart.
        /// </summary>
        public static string Message(this お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.A001:
                    return Properties.Resources.MSG_0101;
                case お知らせメッセージID.A002:
                    return Properties.Resources.MSG_0102;
                case お知らせメッセージID.A003:
                    return Properties.Resources.MSG_0103;
                case お知らせメッセージID.A004:
                    return Properties.Resources.MSG_0104;
                case お知らせメッセージID.A005:
                    return Properties.Resources.MSG_0105;
                case お知らせメッセージID.A006:
                    return Properties.Resources.MSG_0106;
                case お知らせメッセージID.A007:
                    return Properties.Resources.MSG_0106;
                case お知らせメッセージID.A008:
                    return Properties.Resources.MSG_0106;
                case お知らせメッセージID.A009:
                    return Properties.Resources.MSG_0201;
                case お知らせメッセージID.A010:
                    return Properties.Resources.MSG_0201;
                case お知らせメッセージID.A011:
                    return Properties.Resources.MSG_0201;
                case お知らせメッセージID.A012:
                    return Properties.Resources.MSG_0201;
                case お知らせメッセージID.A013:
                    return Properties.Resources.MSG_0108;
                case お知らせメッセージID.B201:
                    return Properties.Resources.MSG_0301;
                case お知らせメッセージID.B202:
                    return Properties.Resources.MSG_0302;
                case お知らせメッセージID.B203:
                    return Properties.Resources.MSG_0303;
                // B204 skips MSG_0304, which DetailMessage uses for B202, and B205 skips to
                // MSG_0307; MSG_0306 belongs to C402 further down.
                case お知らせメッセージID.B204:
                    return Properties.Resources.MSG_0305;
                case お知らせメッセージID.B205:
                    return Properties.Resources.MSG_0307;
                case お知らせメッセージID.A101:
                    return Properties.Resources.MSG_0107;
                case お知らせメッセージID.A102:
                    return Properties.Resources.MSG_0202;
                case お知らせメッセージID.A103:
                    return Properties.Resources.MSG_0202;
                case お知らせメッセージID.A105:
                    return Properties.Resources.MSG_0402;
                case お知らせメッセージID.A106:
                    return Properties.Resources.MSG_0403;
                case お知らせメッセージID.A107:
                    return Properties.Resources.MSG_0406;
                // A108 and A111 take MSG_0435 and MSG_0438, keys numbered among the B3xx warnings
                // rather than next to the other A1xx errors.
                case お知らせメッセージID.A108:
                    return Properties.Resources.MSG_0435;
                case お知らせメッセージID.A111:
                    return Properties.Resources.MSG_0438;
                case お知らせメッセージID.B301:
                    return Properties.Resources.MSG_0407;
                case お知らせメッセージID.B303:
                    return Properties.Resources.MSG_0409;
                case お知らせメッセージID.B304:
                    return Properties.Resources.MSG_0410;
                case お知らせメッセージID.B305:
                    return Properties.Resources.MSG_0411;
                case お知らせメッセージID.B306:
                    return Properties.Resources.MSG_0413;
                case お知らせメッセージID.B314:
                    return Properties.Resources.MSG_0421;
                case お知らせメッセージID.B315:
                    return Properties.Resources.MSG_0422;
                case お知らせメッセージID.B316:
                    return Properties.Resources.MSG_0424;
                case お知らせメッセージID.B317:
                    return Properties.Resources.MSG_0425;
                case お知らせメッセージID.B318:
                    return Properties.Resources.MSG_0426;
                case お知らせメッセージID.B319:
                    return Properties.Resources.MSG_0427;
                case お知らせメッセージID.B320:
                    return Properties.Resources.MSG_0428;
                case お知らせメッセージID.B321:
                    return Properties.Resources.MSG_0429;
                case お知らせメッセージID.B322:
                    return Properties.Resources.MSG_0430;
                case お知らせメッセージID.B323:
                    return Properties.Resources.MSG_0431;
                case お知らせメッセージID.B324:
                    return Properties.Resources.MSG_0432;
                case お知らせメッセージID.B325:
                    return Properties.Resources.MSG_0439;
                case お知らせメッセージID.B327:
                    return Properties.Resources.MSG_0441;
                case お知らせメッセージID.B328:
                    return Properties.Resources.MSG_0442;
                case お知らせメッセージID.B329:
                    return Properties.Resources.MSG_0443;
                case お知らせメッセージID.B330:
                    return Properties.Resources.MSG_0444;
                case お知らせメッセージID.B331:
                    return Properties.Resources.MSG_0445;
                case お知らせメッセージID.B332:
                    return Properties.Resources.MSG_0447;
                case お知らせメッセージID.B333:
                    return Properties.Resources.MSG_0449;
                case お知らせメッセージID.B334:
                    return Properties.Resources.MSG_0450;
                case お知らせメッセージID.B335:
                    return Properties.Resources.MSG_0451;
                // C401 is the only case that joins two resources, MSG_0501 then MSG_0502, with
                // nothing inserted between them, so any spacing or line break must be part of the
                // resource text.
                case お知らせメッセージID.C401:
                    return Properties.Resources.MSG_0501 + Properties.Resources.MSG_0502;
                case お知らせメッセージID.C402:
                    return Properties.Resources.MSG_0306;
                case お知らせメッセージID.C501:
                    return Properties.Resources.MSG_0404;
                case お知らせメッセージID.C502:
                    return Properties.Resources.MSG_0405;
                case お知らせメッセージID.C503:
                    return Properties.Resources.MSG_0412;
                case お知らせメッセージID.C504:
                    return Properties.Resources.MSG_0419;
                case お知らせメッセージID.C505:
                    return Properties.Resources.MSG_0423;
                case お知らせメッセージID.C506:
                    return Properties.Resources.MSG_0433;
                case お知らせメッセージID.C507:
                    return Properties.Resources.MSG_0408;
                case お知らせメッセージID.C508:
                    return Properties.Resources.MSG_0434;
                case お知らせメッセージID.C509:
                    return Properties.Resources.MSG_0446;
                case お知らせメッセージID.C510:
                    return Properties.Resources.MSG_0448;
                // Reached by any enum value without a case, including integers cast to the enum,
                // so an ID missing here fails at runtime when its text is first requested.
                default:
                    throw new ArgumentOutOfRangeException("メッセージIDが未定義です");
            }
        }

        /// <summary>
        /// Only B202 and B203 have detail text; every other ID, listed or not, gets string.Empty
        /// rather than an exception, so an empty result means there is nothing extra to show.
        /// </summary>
        public static string DetailMessage(this お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.B202:
                    return Properties.Resources.MSG_0304;
                // For B203 the detail is the same MSG_0303 resource that Message returns, so both
                // calls give identical text; B202 instead pairs MSG_0302 with MSG_0304.
                case お知らせメッセージID.B203:
                    return Properties.Resources.MSG_0303;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the BOOT_MODULE screen to open for a notice. The 不動産兼業 flag only matters for
        /// A009 to A012; every other ID ignores it. Some results combine two screens with bitwise
        /// OR.
        /// </summary>
        public static BOOT_MODULE GetTargetScreen(this お知らせメッセージID id, bool 不動産兼業)
        {
            switch (id)
            {
                // A001 to A005 and A013 share the asset first-setting screen with the B201 to B203
                // warnings and C401 below.
                case お知らせメッセージID.A001:
                case お知らせメッセージID.A002:
                case お知らせメッセージID.A003:
                case お知らせメッセージID.A004:
                case お知らせメッセージID.A005:
                case お知らせメッセージID.A013:
                    return BOOT_MODULE.FIRST_SETTING_ASSET;
                case お知らせメッセージID.A006:
                case お知らせメッセージID.A007:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2019;
                case お知らせメッセージID.A008:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2019_RENTAL;
                // For A009, with 不動産兼業 false the result is FIRST_SETTING_TAXRATE_2014 |
                // FIRST_SETTING_TAXRATE_2014_RENTAL; with true it is FIRST_SETTING_TAXRATE_2014 |
                // NA, OR-ed with NA instead of the rental screen.
                case お知らせメッセージID.A009:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2014 |
                            (不動産兼業 ? BOOT_MODULE.NA : BOOT_MODULE.FIRST_SETTING_TAXRATE_2014_RENTAL);
                // A010 runs the other way: with 不動産兼業 true it returns the 2014 rental screen
                // alone, and with false it returns NA.
                case お知らせメッセージID.A010:
                    return 不動産兼業 ? BOOT_MODULE.FIRST_SETTING_TAXRATE_2014_RENTAL : BOOT_MODULE.NA;
                // A011 follows A009's rule for the 2019 screens: the 2019 rental screen is OR-ed
                // in only when 不動産兼業 is false.
                case お知らせメッセージID.A011:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2019 |
                            (不動産兼業 ? BOOT_MODULE.NA : BOOT_MODULE.FIRST_SETTING_TAXRATE_2019_RENTAL);
                // A012 follows A010's rule: the 2019 rental screen when 不動産兼業 is true, otherwise
                // NA.
                case お知らせメッセージID.A012:
                    return 不動産兼業 ? BOOT_MODULE.FIRST_SETTING_TAXRATE_2019_RENTAL : BOOT_MODULE.NA;
                case お知らせメッセージID.B201:
                case お知らせメッセージID.B202:
                case お知らせメッセージID.B203:
                case お知らせメッセージID.C401:
                    return BOOT_MODULE.FIRST_SETTING_ASSET;
                case お知らせメッセージID.B204:
                    return BOOT_MODULE.FIRST_SETTING_YOTEN;
                case お知らせメッセージID.B205:
                    return BOOT_MODULE.FIRST_SETTING_INITIAL_LOAD;
                // C402 is the only ID that opens the general SETTING screen.
                case お知らせメッセージID.C402:
                    return BOOT_MODULE.SETTING;
                // Every remaining listed A1xx, B3xx and C5xx ID opens the TOP screen.
                case お知らせメッセージID.A101:
                case お知らせメッセージID.A102:
                case お知らせメッセージID.A103:
                case お知らせメッセージID.A105:
                case お知らせメッセージID.A106:
                case お知らせメッセージID.A107:
                case お知らせメッセージID.A108:
                case お知らせメッセージID.A111:
                case お知らせメッセージID.B301:
                case お知らせメッセージID.B303:
                case お知らせメッセージID.B304:
                case お知らせメッセージID.B305:
                case お知らせメッセージID.B306:
                case お知らせメッセージID.B314:
                case お知らせメッセージID.B315:
                case お知らせメッセージID.B316:
                case お知らせメッセージID.B317:
                case お知らせメッセージID.B318:
                case お知らせメッセージID.B319:
                case お知らせメッセージID.B320:
                case お知らせメッセージID.B321:
                case お知らせメッセージID.B322:
                case お知らせメッセージID.B323:
                case お知らせメッセージID.B324:
                case お知らせメッセージID.B325:
                case お知らせメッセージID.B327:
                case お知らせメッセージID.B328:
                case お知らせメッセージID.B329:
                case お知らせメッセージID.B330:
                case お知らせメッセージID.B331:
                case お知らせメッセージID.B332:
                case お知らせメッセージID.B333:
                case お知らせメッセージID.B334:
                case お知らせメッセージID.B335:
                case お知らせメッセージID.C501:
                case お知らせメッセージID.C502:
                case お知らせメッセージID.C503:
                case お知らせメッセージID.C504:
                case お知らせメッセージID.C505:
                case お知らせメッセージID.C506:
                case お知らせメッセージID.C507:
                case お知らせメッセージID.C508:
                case お知らせメッセージID.C509:
                case お知らせメッセージID.C510:
                    return BOOT_MODULE.TOP;
                // As in Message, an ID without a case throws, so every new ID needs a screen here
                // too.
                default:
                    throw new ArgumentOutOfRangeException("メッセージIDが未定義です");
            }
        }

        /// <summary>
        /// Returns the help topic for a notice. Many IDs share a topic, e.g. A009, A010, A102 and
        /// A103 all give the 青色申告特別控除額 topic, while B330 and B331 get separate topics even though
        /// both are named for 医療費控除, and the same holds for B334 and B335.
        /// </summary>
        public static HelpTopicID GetHelpTopicID(this お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.A001:
                case お知らせメッセージID.A002:
                    return HelpTopicID.お知らせ_A001_A002_未承認仕訳;
                case お知らせメッセージID.A003:
                    return HelpTopicID.お知らせ_A003_複合科目;
                case お知らせメッセージID.A004:
                    return HelpTopicID.お知らせ_A004_未確定勘定;
                case お知らせメッセージID.A005:
                    return HelpTopicID.お知らせ_A005_貸借バランス;
                case お知らせメッセージID.A013:
                    return HelpTopicID.お知らせ_A013_利用制限仕訳;
                case お知らせメッセージID.A006:
                case お知らせメッセージID.A007:
                case お知らせメッセージID.A008:
                    return HelpTopicID.お知らせ_A006_A007_A008_繰戻繰入専従給与;
                case お知らせメッセージID.A009:
                case お知らせメッセージID.A010:
                case お知らせメッセージID.A102:
                case お知らせメッセージID.A103:
                    return HelpTopicID.お知らせ_A009_A010_A102_A103_青色申告特別控除額;
                case お知らせメッセージID.A011:
                case お知らせメッセージID.A012:
                    return HelpTopicID.お知らせ_A011_A012_専従者控除額;
                case お知らせメッセージID.A101:
                    return HelpTopicID.お知らせ_A101_決算書不備;
                case お知らせメッセージID.A105:
                case お知らせメッセージID.A106:
                    return HelpTopicID.お知らせ_A104_A105_A106_住民税延納届出額災害減免額;
                case お知らせメッセージID.A107:
                    return HelpTopicID.お知らせ_A107_譲渡所得金額重複;
                case お知らせメッセージID.A108:
                    return HelpTopicID.お知らせ_A108_第四表被災事業用資産の損失額の差額;
                case お知らせメッセージID.A111:
                    return HelpTopicID.お知らせ_A111_専従者控除額_上限超過エラー;
                case お知らせメッセージID.B201:
                    return HelpTopicID.お知らせ_B201_普通償却費;
                case お知らせメッセージID.B202:
                    return HelpTopicID.お知らせ_B202_内訳金額;
                case お知らせメッセージID.B203:
                    return HelpTopicID.お知らせ_B203_減価償却費;
                case お知らせメッセージID.B204:
                    return HelpTopicID.お知らせ_B204_貸借対照表;
                case お知らせメッセージID.B205:
                    return HelpTopicID.お知らせ_B205_会計本体バージョン_before_24_30_2_1;
                case お知らせメッセージID.B301:
                    return HelpTopicID.お知らせ_B301_譲渡所得の内訳_枚数;
                case お知らせメッセージID.B303:
                case お知らせメッセージID.B304:
                case お知らせメッセージID.B316:
                    return HelpTopicID.お知らせ_B303_B304_B316_譲渡所得の内訳_その他;
                case お知らせメッセージID.B305:
                case お知らせメッセージID.B317:
                    return HelpTopicID.お知らせ_B305_B317_第三表転記制限_枚数;
                case お知らせメッセージID.B306:
                    return HelpTopicID.お知らせ_B306_第三表転記制限_件数;
                case お知らせメッセージID.B314:
                    return HelpTopicID.お知らせ_B314_第三表転記制限_入力不備;
                case お知らせメッセージID.B315:
                    return HelpTopicID.お知らせ_B315_第四表転記制限_枚数;
                case お知らせメッセージID.B318:
                    return HelpTopicID.お知らせ_B318_第四表特例転記制限;
                case お知らせメッセージID.B319:
                    return HelpTopicID.お知らせ_B319_勤労学生控除;
                case お知らせメッセージID.B320:
                case お知らせメッセージID.B321:
                case お知らせメッセージID.B322:
                case お知らせメッセージID.B323:
                    return HelpTopicID.お知らせ_B320_B321_B322_B323_第三表所得と税額;
                case お知らせメッセージID.B324:
                    return HelpTopicID.お知らせ_B324_第四表不要;
                case お知らせメッセージID.B325:
                    return HelpTopicID.お知らせ_B325_第一表公的年金等;
                case お知らせメッセージID.B327:
                    return HelpTopicID.お知らせ_B327_個人番号_未入力;
                case お知らせメッセージID.B328:
                    return HelpTopicID.お知らせ_B328_譲渡所得の内訳書_5面;
                case お知らせメッセージID.B329:
                    return HelpTopicID.お知らせ_B329_譲渡所得の内訳書_被相続人居住用家屋の敷地等に該当する部分;
                case お知らせメッセージID.B330:
                    return HelpTopicID.お知らせ_B330_医療費控除;
                case お知らせメッセージID.B331:
                    return HelpTopicID.お知らせ_B331_医療費控除;
                case お知らせメッセージID.B332:
                    return HelpTopicID.お知らせ_B332_第一表収入金額等区分;
                case お知らせメッセージID.B333:
                    return HelpTopicID.お知らせ_B333_配偶者や親族に関する事項の住宅;
                case お知らせメッセージID.B334:
                    return HelpTopicID.お知らせ_B334_定額減税;
                case お知らせメッセージID.B335:
                    return HelpTopicID.お知らせ_B335_定額減税;
                case お知らせメッセージID.C401:
                    return HelpTopicID.お知らせ_C401_年度;
                case お知らせメッセージID.C402:
                    return HelpTopicID.お知らせ_C402_うち軽減税率対象;
                case お知らせメッセージID.C501:
                case お知らせメッセージID.C502:
                    return HelpTopicID.お知らせ_C501_C502_所得金額合計;
                case お知らせメッセージID.C503:
                    return HelpTopicID.お知らせ_C503_第三表転記制限_情報;
                case お知らせメッセージID.C504:
                    return HelpTopicID.お知らせ_C504_編集チェックON;
                case お知らせメッセージID.C505:
                    return HelpTopicID.お知らせ_C505_第四表転記制限_情報;
                case お知らせメッセージID.C506:
                    return HelpTopicID.お知らせ_C506_第一表所得から差し引かれる金額非表示;
                case お知らせメッセージID.C507:
                    return HelpTopicID.お知らせ_C507_譲渡所得の内訳_あなたの持分;
                case お知らせメッセージID.C508:
                    return HelpTopicID.お知らせ_C508_譲渡所得の内訳_区分未選択;
                case お知らせメッセージID.C509:
                    return HelpTopicID.お知らせ_C509_翌年に繰り越す損失額;
                case お知らせメッセージID.C510:
                    return HelpTopicID.お知らせ_C510_前々年分の収入金額が1000万円を超えている;
                // Any ID not listed gets HelpTopicID.NONE instead of an exception.
                default:
                    return HelpTopicID.NONE;
            }
        }

        /// <summary>
        /// Classifies by the member's name, not its numeric value: A005.ToString() is "A005", so
        /// A005 is an error. Renaming a member therefore changes its classification.
        /// </summary>
        public static bool IsErr(this お知らせメッセージID id)
        {
            return id.ToString().StartsWith("A");
        }

        /// <summary>
        /// A leading B marks a warning, e.g. B202; C-prefixed IDs such as C401 fail both this test
        /// and IsErr.
        /// </summary>
        public static bool IsWarn(this お知らせメッセージID id)
        {
            return id.ToString().StartsWith("B");
        }

        /// <summary>
        /// Information is defined as the remainder, so any ID whose name starts with neither A nor
        /// B, such as C401 or C510, is information.
        /// </summary>
        public static bool IsInfo(this お知らせメッセージID id)
        {
            return !IsErr(id) && !IsWarn(id);
        }

        /// <summary>
        /// エラーメッセージ（決算書系）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsKessanshoErr(this お知らせメッセージID id)
        {
            // The range compares underlying numeric values, so the result depends on declaration
            // order: any member valued between A001 and A012 passes, and IsErr then drops any
            // non-A name in that span. A013 is included only if its value lies in that range.
            return id >= お知らせメッセージID.A001 && id <= お知らせメッセージID.A012 && id.IsErr();
        }

        /// <summary>
        /// エラーメッセージ（申告書系）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsShinkokushoErr(this お知らせメッセージID id)
        {
            // Same rule over A101 to A107: A108 and A111 count only if their numeric values fall
            // within that range, whatever their names say.
            return id >= お知らせメッセージID.A101 && id <= お知らせメッセージID.A107 && id.IsErr();
        }
    }

    /// <summary>
    /// Resolves extra phrases attached to a notice; both listed IDs carry B202 in their names and
    /// read the MSG_0302_01 and MSG_0302_02 resources, numbered after B202's main text MSG_0302.
    /// </summary>
    public static class お知らせメッセージ追加文言
    {
        public static string AdditionalMessage(this お知らせメッセージ追加文言ID id)
        {
            switch (id)
            {
                case お知らせメッセージ追加文言ID.B202_01:
                    return Properties.Resources.MSG_0302_01;
                case お知らせメッセージ追加文言ID.B202_02:
                    return Properties.Resources.MSG_0302_02;
                // Any other value throws, as Message does, so a new phrase ID needs a case here.
                default:
                    throw new ArgumentOutOfRangeException("お知らせメッセージ追加文言IDが未定義です");
            }
        }
    }
}
