using System;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Properties = Obtato.Kaikei.Shotoku.Contract.Properties;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// Extension methods that map each notice ID to its text, the setup screen to open, its help
    /// topic and its severity. Adding a member to the enum means adding it to Message and
    /// GetTargetScreen, which throw for unknown IDs; GetHelpTopicID and DetailMessage fall back
    /// instead.
    /// </summary>
    public static class お知らせメッセージ
    {
        /// <summary>
        /// Several IDs share one resource, so the text alone cannot tell them apart. For example
        /// A006, A007 and A008 all return MSG_0106.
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
                case お知らせメッセージID.C401:
                    // C401 is the only ID whose text is built from two resources joined with no
                    // separator, so any spacing has to live in the resources themselves.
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
                default:
                    // An unmapped ID fails loudly here rather than showing an empty notice.
                    throw new ArgumentOutOfRangeException("メッセージIDが未定義です");
            }
        }

        /// <summary>
        /// Only B202 and B203 have detail text. Every other ID returns an empty string, so callers
        /// should treat empty as "no detail", not as an error.
        /// </summary>
        public static string DetailMessage(this お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.B202:
                    return Properties.Resources.MSG_0304;
                case お知らせメッセージID.B203:
                    return Properties.Resources.MSG_0303;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The result is a flags value. Some IDs combine two screens, and some return NA, meaning
        /// there is no screen to open.
        /// </summary>
        public static BOOT_MODULE GetTargetScreen(this お知らせメッセージID id, bool 不動産兼業)
        {
            switch (id)
            {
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
                // When 不動産兼業 is false, A009 opens both the 2014 screen and the 2014 rental screen.
                // When it is true, only the 2014 screen opens, because OR with NA adds nothing,
                // assuming NA is the zero flag.
                case お知らせメッセージID.A009:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2014 |
                            (不動産兼業 ? BOOT_MODULE.NA : BOOT_MODULE.FIRST_SETTING_TAXRATE_2014_RENTAL);
                // A010 opens the rental screen only when 不動産兼業 is true, and returns NA otherwise.
                case お知らせメッセージID.A010:
                    return 不動産兼業 ? BOOT_MODULE.FIRST_SETTING_TAXRATE_2014_RENTAL : BOOT_MODULE.NA;
                // A011 and A012 follow the same pattern as A009 and A010, using the 2019 screens.
                case お知らせメッセージID.A011:
                    return BOOT_MODULE.FIRST_SETTING_TAXRATE_2019 |
                            (不動産兼業 ? BOOT_MODULE.NA : BOOT_MODULE.FIRST_SETTING_TAXRATE_2019_RENTAL);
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
                case お知らせメッセージID.C402:
                    return BOOT_MODULE.SETTING;
                // Every A1xx, B3xx and C5xx notice sends the user back to the top screen.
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
                default:
                    throw new ArgumentOutOfRangeException("メッセージIDが未定義です");
            }
        }

        /// <summary>
        /// IDs with no help topic return NONE instead of throwing, unlike Message and
        /// GetTargetScreen.
        /// </summary>
        public static HelpTopicID GetHelpTopicID(this お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.A001:
                case お知らせメッセージID.A002:
                    return HelpTopicID.ASTST_000001;
                case お知らせメッセージID.A003:
                    return HelpTopicID.ASTST_000002;
                case お知らせメッセージID.A004:
                    return HelpTopicID.ASTST_000003;
                case お知らせメッセージID.A005:
                    return HelpTopicID.ASTST_000004;
                case お知らせメッセージID.A013:
                    return HelpTopicID.ASTST_000048;
                case お知らせメッセージID.A006:
                case お知らせメッセージID.A007:
                case お知らせメッセージID.A008:
                    return HelpTopicID.ASTST_000005;
                case お知らせメッセージID.A009:
                case お知らせメッセージID.A010:
                case お知らせメッセージID.A102:
                case お知らせメッセージID.A103:
                    return HelpTopicID.ASTST_000006;
                case お知らせメッセージID.A011:
                case お知らせメッセージID.A012:
                    return HelpTopicID.ASTST_000007;
                case お知らせメッセージID.A101:
                    return HelpTopicID.ASTST_000008;
                case お知らせメッセージID.A105:
                case お知らせメッセージID.A106:
                    return HelpTopicID.ASTST_000020;
                case お知らせメッセージID.A107:
                    return HelpTopicID.ASTST_000021;
                case お知らせメッセージID.A108:
                    return HelpTopicID.ASTST_000036;
                case お知らせメッセージID.A111:
                    return HelpTopicID.ASTST_000039;
                case お知らせメッセージID.B201:
                    return HelpTopicID.ASTST_000012;
                case お知らせメッセージID.B202:
                    return HelpTopicID.ASTST_000013;
                case お知らせメッセージID.B203:
                    return HelpTopicID.ASTST_000014;
                case お知らせメッセージID.B204:
                    return HelpTopicID.ASTST_000042;
                case お知らせメッセージID.B205:
                    return HelpTopicID.ASTST_000053;
                case お知らせメッセージID.B301:
                    return HelpTopicID.ASTST_000022;
                case お知らせメッセージID.B303:
                case お知らせメッセージID.B304:
                case お知らせメッセージID.B316:
                    return HelpTopicID.ASTST_000023;
                case お知らせメッセージID.B305:
                case お知らせメッセージID.B317:
                    return HelpTopicID.ASTST_000024;
                case お知らせメッセージID.B306:
                    return HelpTopicID.ASTST_000025;
                case お知らせメッセージID.B314:
                    return HelpTopicID.ASTST_000027;
                case お知らせメッセージID.B315:
                    return HelpTopicID.ASTST_000028;
                case お知らせメッセージID.B318:
                    return HelpTopicID.ASTST_000029;
                case お知らせメッセージID.B319:
                    return HelpTopicID.ASTST_000030;
                case お知らせメッセージID.B320:
                case お知らせメッセージID.B321:
                case お知らせメッセージID.B322:
                case お知らせメッセージID.B323:
                    return HelpTopicID.ASTST_000031;
                case お知らせメッセージID.B324:
                    return HelpTopicID.ASTST_000032;
                case お知らせメッセージID.B325:
                    return HelpTopicID.ASTST_000040;
                case お知らせメッセージID.B327:
                    return HelpTopicID.ASTST_000043;
                case お知らせメッセージID.B328:
                    return HelpTopicID.ASTST_000044;
                case お知らせメッセージID.B329:
                    return HelpTopicID.ASTST_000045;
                case お知らせメッセージID.B330:
                    return HelpTopicID.ASTST_000046;
                case お知らせメッセージID.B331:
                    return HelpTopicID.ASTST_000047;
                case お知らせメッセージID.B332:
                    return HelpTopicID.ASTST_000051;
                case お知らせメッセージID.B333:
                    return HelpTopicID.ASTST_000054;
                case お知らせメッセージID.B334:
                    return HelpTopicID.ASTST_000055;
                case お知らせメッセージID.B335:
                    return HelpTopicID.ASTST_000056;
                case お知らせメッセージID.C401:
                    return HelpTopicID.ASTST_000015;
                case お知らせメッセージID.C402:
                    return HelpTopicID.ASTST_000049;
                case お知らせメッセージID.C501:
                case お知らせメッセージID.C502:
                    return HelpTopicID.ASTST_000016;
                case お知らせメッセージID.C503:
                    return HelpTopicID.ASTST_000018;
                case お知らせメッセージID.C504:
                    return HelpTopicID.ASTST_000017;
                case お知らせメッセージID.C505:
                    return HelpTopicID.ASTST_000019;
                case お知らせメッセージID.C506:
                    return HelpTopicID.ASTST_000033;
                case お知らせメッセージID.C507:
                    return HelpTopicID.ASTST_000034;
                case お知らせメッセージID.C508:
                    return HelpTopicID.ASTST_000035;
                case お知らせメッセージID.C509:
                    return HelpTopicID.ASTST_000050;
                case お知らせメッセージID.C510:
                    return HelpTopicID.ASTST_000052;
                default:
                    return HelpTopicID.NONE;
            }
        }

        /// <summary>
        /// Severity comes only from the first letter of the enum member name: A is error, B is
        /// warning, anything else is info. Renaming a member changes its severity.
        /// </summary>
        public static bool IsErr(this お知らせメッセージID id)
        {
            return id.ToString().StartsWith("A");
        }

        public static bool IsWarn(this お知らせメッセージID id)
        {
            return id.ToString().StartsWith("B");
        }

        /// <summary>
        /// C-prefixed IDs, and any future prefix other than A or B, count as info.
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
            // This is a range check on the underlying enum values, so it depends on member order.
            // A013 lies outside the range and is not counted, and a new member inserted between
            // A001 and A012 would be counted.
            return id >= お知らせメッセージID.A001 && id <= お知らせメッセージID.A012 && id.IsErr();
        }

        /// <summary>
        /// エラーメッセージ（申告書系）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsShinkokushoErr(this お知らせメッセージID id)
        {
            // This is also an order-based range. A108 and A111 fall outside it, so they are not
            // treated as 申告書 errors.
            return id >= お知らせメッセージID.A101 && id <= お知らせメッセージID.A107 && id.IsErr();
        }
    }

    /// <summary>
    /// Maps extra-text IDs to resources. The two shown are sub-texts under B202, and any other
    /// value throws.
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
                default:
                    throw new ArgumentOutOfRangeException("お知らせメッセージ追加文言IDが未定義です");
            }
        }
    }
}
