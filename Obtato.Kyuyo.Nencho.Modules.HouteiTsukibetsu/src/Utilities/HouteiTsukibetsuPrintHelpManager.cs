/*
 * Opens help for the monthly breakdown print screen and logs the help access under that same
 * screen's id.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Utilities
{
    public class HouteiTsukibetsuPrintHelpManager : IKyuyoPrintHelpManager
    {
        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表_内訳確認_月別印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表_内訳確認_月別印刷画面);
        }
    }
}
