namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 一覧の並び順を表す列挙型
    /// </summary>
    public enum SortType
    {
        /// <summary>
        /// 日時（最新）
        /// </summary>
        New = 1,
        /// <summary>
        /// 日時（古い）
        /// </summary>
        Old = 2,
        /// <summary>
        /// ファイル名
        /// </summary>
        FileName = 3,
        /// <summary>
        /// 種類（フォルダでソート）
        /// </summary>
        Type = 4
    }
}
