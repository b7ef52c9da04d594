/*
 * Help manager for the deduction declaration print screen; it opens the declaration print help
 * topic and then writes a help-log entry with this screen's ID.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Utilities
{
    /// <summary>
    /// ヘルプマネージャ（扶養控除等申告書印刷）
    /// </summary>
    public class FuyokojoPrintHelpManager : IKyuyoPrintHelpManager
    {

        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.扶養控除等申告書印刷画面);
            // 操作ログ出力
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_扶養控除等申告書印刷画面);
        }
    }
}
