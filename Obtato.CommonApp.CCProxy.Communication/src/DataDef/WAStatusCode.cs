namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// Web APIの呼出し状態です。エラー同士をまとめるときは値の小さい方を採ります。
    /// </summary>
    public enum WAStatusCode
    {
        /// <summary>正常</summary>
        WASC_OK = 0,
        /// <summary>認証エラー</summary>
        WASC_ERROR_AUTH = 1,
        /// <summary>通信エラー</summary>
        WASC_ERROR_NETWORK = 2,
        /// <summary>タイムアウト</summary>
        WASC_ERROR_TIMEOUT = 3,
        /// <summary>不明なエラー</summary>
        WASC_ERROR_UNKNOWN = 4,
    }
}
