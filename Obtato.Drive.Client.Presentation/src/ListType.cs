namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// リストの種類を表す列挙型
    /// </summary>
    public enum ListType
    {
        /// <summary>
        /// 通常リスト
        /// </summary>
        Normal,
        /// <summary>
        /// ゴミ箱リスト
        /// </summary>
        Recycle,
        /// <summary>
        /// 版管理リスト
        /// </summary>
        History,
        /// <summary>
        /// その他のリスト
        /// </summary>
        None
    }
}
