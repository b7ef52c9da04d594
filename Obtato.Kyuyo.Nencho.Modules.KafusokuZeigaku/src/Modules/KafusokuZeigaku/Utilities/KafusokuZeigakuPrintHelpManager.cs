using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Utilities
{
    /// <summary>
    /// 過不足ヘルプ管理クラス
    /// </summary>
    public class KafusokuZeigakuPrintHelpManager : IKyuyoPrintHelpManager
    {
        /// <summary>
        /// プレビュー画面のヘルプ起動
        /// </summary>
        public void ShowPrintViewHelp()
        {
            // The preview shows the list's print-screen topic and logs under its display ID.
            HelpManager.Instance.ShowHelp(HelpTopicID.過不足年税額一覧印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_過不足年税額一覧印刷画面);
        }
    }
}
