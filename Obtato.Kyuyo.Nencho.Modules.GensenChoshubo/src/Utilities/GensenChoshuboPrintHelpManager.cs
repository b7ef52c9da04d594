using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Utilities
{
    /// <summary>
    /// 源泉徴収簿印刷画面に対するヘルプを扱うクラスです。
    /// </summary>
    public class GensenChoshuboPrintHelpManager : IKyuyoPrintHelpManager
    {
        /// <summary>
        /// 印刷画面に対するヘルプを開きます。
        /// </summary>
        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.源泉徴収簿印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_源泉徴収簿印刷画面);
        }
    }
}
