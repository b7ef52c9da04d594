/*
 * Opens the help topic HelpTopicID.年調明細一覧印刷画面 through HelpManager.Instance, then logs that help
 * access with OperationLogger under the matching screen ID.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    public class NenchoMeisaiIchiranPrintHelpManager : IKyuyoPrintHelpManager
    {
        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(BizService.PresentationCommon.HelpTopicID.年調明細一覧印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_年調明細一覧印刷画面);
        }
    }
}
