/*
 * Opens the help topic for the individual year-end detail print screen. It then writes a
 * help-usage entry to the operation log under that screen's ID.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm
{
    public class NenchoMeisaiKojinPrintHelpManager : IKyuyoPrintHelpManager
    {
        #region IKyuyoPrintHelpManager メンバ

        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.年調明細個人別印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_年調明細個人別印刷画面);
        }

        #endregion
    }
}
