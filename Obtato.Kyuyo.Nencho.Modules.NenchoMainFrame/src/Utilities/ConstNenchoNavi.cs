/*
 * Holds link strings and numeric help ids as named constants in a static class with no logic;
 * other code refers to the values by these names.
 */
using System;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.Utilities
{
    public static class ConstNenchoNavi
    {
        /// <summary>
        /// Being const, these values are copied into any calling assembly at build time, so
        /// changing one means rebuilding those callers too.
        /// </summary>
        public const String 年末調整の変更ポイント_URL = "https://support.vendor.example/ydt/common/payroll/q3VGPdur";

        public const Int32 年末調整について知りたい_ヘルプID = 6010;

        public const String 年末調整の対象となる人_URL = "https://support.vendor.example/ydt/common/payroll/Zh7JyLag";

        public const String 国税庁が提供するPDF_URL = "https://support.vendor.example/ydt/common/payroll/dGhvxSwx";

        public const String 控除証明書等の電子的交付について_URL = "https://support.vendor.example/ydt/common/payroll/tQ2cYyxW";

        public const String 法定調書の電子的提出への対応_URL = "https://support.vendor.example/ydt/common/payroll/Tm6uEthv";

        public const String PCdeskについて知りたい_URL = "https://support.vendor.example/ydt/common/payroll/n9DqKc8F";

        public const String サプライ用品ご注文サイト = "http://www.vendor.example/ist/11/payroll/supply.html";

        public const String 操作動画 = "https://support.vendor.example/ydt/common/payroll/Vt6qCQvJ";

        public const String 非課税通勤手当サポートサイト = "http://www.vendor.example/ist/payroll/nencho_tsukin_2.html";

        public const String 製品サポート_業務情報サイト = "http://www.vendor.example/ist/payroll/nencho_fuyoukoujo.html";

        public const String 業務マニュアル = "https://support.vendor.example/ydt/pdf/19/payroll/manual_work";

        /// <summary>
        /// These three help ids are UInt64 while the others are Int32, so code that takes them must
        /// accept both types.
        /// </summary>
        public const UInt64 HelpID_給与明細書のロック方法ロック解除方法 = 30070;

        public const UInt64 HelpID_賞与明細書のロック方法ロック解除方法 = 40070;

        public const UInt64 HelpID_源泉徴収票給与支払報告書の作成 = 4011;

        /// <summary>
        /// The SL ids run in steps of 10 from 7210 to 7320, in declaration order.
        /// </summary>
        public const Int32 HelpID_SL101 = 7210;

        public const Int32 HelpID_SL102 = 7220;

        public const Int32 HelpID_SL108 = 7230;

        public const Int32 HelpID_SL110 = 7240;

        public const Int32 HelpID_SL111 = 7250;

        public const Int32 HelpID_SL112 = 7260;

        public const Int32 HelpID_SL113 = 7270;

        public const Int32 HelpID_SL115 = 7280;

        public const Int32 HelpID_SL116 = 7290;

        public const Int32 HelpID_SL117 = 7300;

        public const Int32 HelpID_SL119 = 7310;

        public const Int32 HelpID_SL120 = 7320;
    }
}
