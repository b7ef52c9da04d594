/*
 * When the print frame requests help for this report, this opens the help page for the
 * employee-breakdown print screen and writes a help-usage log entry under the matching screen ID.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Utilities
{
    /// <summary>
    /// 内訳従業員別専用のヘルプ表示マネージャ
    /// </summary>
    public class HouteiJyugyoinbetsuPrintHelpManager : IKyuyoPrintHelpManager
    {
        public void ShowPrintViewHelp()
        {
            //ヘルプファイル表示
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表_内訳確認_従業員別印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表_内訳確認_従業員別印刷画面);
        }
    }
}
