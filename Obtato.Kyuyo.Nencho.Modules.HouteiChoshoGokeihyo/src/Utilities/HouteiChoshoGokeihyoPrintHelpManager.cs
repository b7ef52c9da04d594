/*
 * Shows help for the statutory records and summary print screen through the shared print-help
 * interface, then records that help was opened.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Utilities
{
    /// <summary>
    /// 法定調書・合計表印刷画面向けのヘルプ画面表示を管理するクラスです。
    /// </summary>
    public class HouteiChoshoGokeihyoPrintHelpManager : IKyuyoPrintHelpManager
    {
        #region public

        /// <summary>
        /// 印刷画面のヘルプを表示します。
        /// </summary>
        public void ShowPrintViewHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表印刷画面);
            // The log entry uses the display ID of the same print screen whose help topic was just
            // shown.
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表印刷画面);
        }

        #endregion
    }
}
