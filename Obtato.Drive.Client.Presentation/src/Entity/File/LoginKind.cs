namespace Obtato.Drive.Client.Presentation.Entity.File
{
    #region 列挙型・デリゲート

    /// <summary>
    /// ログイン種別
    /// </summary>
    public enum LoginKind
    {
        /// <summary>
        /// マイポ―タルログイン
        /// </summary>
        MyPortal = 0,
        /// <summary>
        /// (obsolete)
        /// </summary>
        [System.Obsolete("下位互換のため残しています。使用しないでください")]
        ObtatoID = MyPortal,     // 下位互換
    }

    #endregion
}
