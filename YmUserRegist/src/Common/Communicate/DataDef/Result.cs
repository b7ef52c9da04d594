namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// 結果ステータスタイプを表す列挙型です。
    /// </summary>
    public enum StatusType
    {
        /// <summary>
        /// 不明エラー
        /// </summary>
        UnKnown,

        /// <summary>
        /// タイムアウト
        /// </summary>
        TimeOut,

        /// <summary>
        /// 通信失敗
        /// </summary>
        NetWorkError,

        /// <summary>
        /// リクエストエラー
        /// </summary>
        RequestError
    }

    /// <summary>
    /// 結果ステータスを表す列挙型です。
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
        /// エラー
        /// </summary>
        Error = 2
    }
}
