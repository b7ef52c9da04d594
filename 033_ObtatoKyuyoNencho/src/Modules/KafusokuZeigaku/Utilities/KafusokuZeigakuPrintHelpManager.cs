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
            // The preview reuses the withholding-slip annual tax table help topic but logs under
            // its own display ID.
            HelpManager.Instance.ShowHelp(HelpTopicID.ver20_0_0_源泉徴収票印刷機能_年税額表の印刷画面);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_過不足年税額一覧印刷画面);
        }
    }
}
