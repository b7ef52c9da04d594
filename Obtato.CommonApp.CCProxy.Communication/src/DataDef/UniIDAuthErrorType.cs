namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 認証エラーの種別です。
    /// </summary>
    public enum UniIDAuthErrorType
    {
        /// <summary>不明(エラーなしを含む)</summary>
        UnKnown = 0,
        /// <summary>認証エラー</summary>
        ErrorAuth = 1,
        /// <summary>サーバーエラー・未接続</summary>
        ServerError = 2,
        /// <summary>タイムアウト</summary>
        TimeOut = 3,
    }
}
