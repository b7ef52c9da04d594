namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// フォルダ表示で、リストに対して実行可能な動作を表す列挙型
    /// </summary>
    public enum ActionPattern
    {
        /// <summary>
        /// 移動
        /// </summary>
        Move = 1,
        /// <summary>
        /// 複製
        /// </summary>
        Copy = 2,
        /// <summary>
        /// ファイルアップロード
        /// </summary>
        Upload = 3
    }
}
