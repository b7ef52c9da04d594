using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// 設定ファイル関連の共通処理
    /// </summary>
    public static class ConfigCommon
    {
        /// <summary>
        /// The payroll program's folder under the shared application data folder, e.g.
        /// "Payroll27", the one whose settings the year-end modules use as well.
        /// </summary>
        public static string PayrollFolerName
        {
            get { return "Payroll" + NenchoAppSettings.CurrentPayrollNo; }
        }
    }
}
