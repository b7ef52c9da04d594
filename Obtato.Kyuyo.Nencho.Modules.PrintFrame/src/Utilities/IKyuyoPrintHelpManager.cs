namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities
{
    /// <summary>
    /// 給与印刷ヘルプ管理インターフェース
    /// </summary>
    public interface IKyuyoPrintHelpManager
    {
        /// <summary>
        /// PrintViewHelpを表示する
        /// </summary>
        void ShowPrintViewHelp();
    }
}
