using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Utilities
{
    /// <summary>
    /// Print help for the denomination report; it opens the print screen's help topic and logs the
    /// help access against the print screen ID.
    /// </summary>
    public class KinsyuhyoPrintHelpManager : IKyuyoPrintHelpManager
    {
        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.金種表印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_金種表印刷画面);
        }
    }
}
