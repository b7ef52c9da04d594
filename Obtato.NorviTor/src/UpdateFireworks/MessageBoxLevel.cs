namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// メッセージボックスで表示されるアイコンの種類を保持します。
    /// </summary>
    public enum MessageBoxLevel
    {
        /// <summary>
        /// アイコンを表示しないことを表します。
        /// </summary>
        None,

        /// <summary>
        /// 注記を含むメッセージ内容であることを表します。
        /// </summary>
        Information,

        /// <summary>
        /// 注意を含むメッセージ内容であることを表します。
        /// </summary>
        Warning,

        /// <summary>
        /// エラーを含むメッセージ内容であることを表します。
        /// </summary>
        Error,

        /// <summary>
        /// <see cref="Warning"/> の別名です。
        /// </summary>
        Exclamation = Warning,
    }
}
