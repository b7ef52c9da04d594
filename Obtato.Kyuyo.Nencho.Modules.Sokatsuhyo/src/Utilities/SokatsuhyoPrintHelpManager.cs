/*
 * Handles the print screen's help request for the 総括表 report; the module registers it as a
 * singleton under ReportName.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Utilities
{
    /// <summary>
    /// 給与支払報告書総括表_印刷ヘルプ管理
    /// </summary>
    public class SokatsuhyoPrintHelpManager : IKyuyoPrintHelpManager
    {
        #region IKyuyoPrintHelpManager メンバー

        /// <summary>
        /// 印刷のヘルプを表示します。
        /// </summary>
        public void ShowPrintViewHelp()
        {
            // Opens the print-screen help topic, then writes the help access to the operation log.
            HelpManager.Instance.ShowHelp(HelpTopicID.給与支払報告書総括表印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_給与支払報告書総括表印刷画面);
        }

        #endregion
    }
}
