namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// トークン更新処理の結果です。
    /// </summary>
    public enum TokenRefresherStatus
    {
        /// <summary>アクセストークンは有効(更新不要)</summary>
        Active,
        /// <summary>リフレッシュトークンで更新した</summary>
        Renewal,
        /// <summary>更新済み</summary>
        Refreshed,
        /// <summary>期限切れ</summary>
        Expired,
        /// <summary>エラー</summary>
        Error,
    }
}
