namespace Obtato.UserRegistration.Suggestion.Communicate
{
    /// <summary>
    /// 処理結果
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 警告
        /// </summary>
        Warning = 1,

        /// <summary>
        /// 失敗
        /// </summary>
        Error = 2
    }

    /// <summary>
    /// エラータイプ
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// 不明
        /// (サーバ- API Error 、サーバー- connection timeout、 レスポンスに500エラーコード等)
        /// </summary>
        UnKnown = 0,

        /// <summary>
        /// タイムアウト
        /// </summary>
        TimeOut = 1,

        /// <summary>
        /// ネットワークエラー
        /// </summary>
        NetWorkError = 2,

        /// <summary>
        /// リクエストエラー
        /// </summary>
        RequestError = 3
    }
}
