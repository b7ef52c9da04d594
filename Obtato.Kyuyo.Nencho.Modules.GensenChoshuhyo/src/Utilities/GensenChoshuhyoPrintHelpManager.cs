/*
 * Implements the print frame's help interface for the withholding slip print screen: it opens that
 * screen's help topic, then writes a help operation log entry.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities
{
    /// <summary>
    /// 源泉徴収票印刷画面に対するヘルプを扱うクラスです。
    /// </summary>
    public class GensenChoshuhyoPrintHelpManager : Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities.IKyuyoPrintHelpManager
    {
        /// <summary>
        /// 印刷画面に対するヘルプを開きます。
        /// </summary>
        public void ShowPrintViewHelp()
        {
            // The help is shown first, and the log entry then uses the same screen's display ID.
            HelpManager.Instance.ShowHelp(HelpTopicID.源泉徴収票印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_源泉徴収票印刷画面);
        }
    }
}
