namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Models
{
    /// <summary>
    /// Operation log ids the navigation writes itself rather than through OpeLogHelp's table.
    /// </summary>
    public enum OperationLogId
    {
        /// <summary>
        /// The help's index page, opened from a navigation content without a topic of its own; it
        /// is logged as the program's top help (OpeLogHelp's id for 所得税確定申告).
        /// </summary>
        マスタ設定_ナビ割当一覧_ヘルプ = 80120,
    }
}
