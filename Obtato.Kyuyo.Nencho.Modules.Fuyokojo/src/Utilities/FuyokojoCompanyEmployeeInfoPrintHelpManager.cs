/*
 * Help manager for the company-and-employee print screen; it opens the same help topic as the
 * other print help manager but logs a different screen ID.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Utilities
{
    /// <summary>
    /// FuyokojoCompanyEmployeeInfoPrintHelpManager
    /// </summary>
    public class FuyokojoCompanyEmployeeInfoPrintHelpManager : IKyuyoPrintHelpManager
    {

        public void ShowPrintViewHelp()
        {
            // The help is shown before the operation log entry is written.
            HelpManager.Instance.ShowHelp(HelpTopicID.扶養控除等申告書印刷画面);
            // 操作ログ出力
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_扶養控除申告書_会社従業員情報印刷画面);
        }
    }
}
