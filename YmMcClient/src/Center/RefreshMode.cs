namespace Obtato.MessageCenter.Client.Center
{
    /// <summary>
    /// 最新情報を取り直す契機
    /// </summary>
    public enum RefreshMode
    {
        /// <summary>起動時</summary>
        Startup,

        /// <summary>定期取得・レジストリ変更による自動取得</summary>
        Automatic,

        /// <summary>利用者の操作による取得</summary>
        Manual,
    }
}
