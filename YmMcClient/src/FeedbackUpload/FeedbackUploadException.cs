namespace Obtato.MessageCenter.Client.FeedbackUpload
{
    /// <summary>
    /// 推論フィードバックアップロード例外
    /// </summary>
    internal class FeedbackUploadException : System.Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        public FeedbackUploadException(string errorMessage)
        {
            // The base Exception.Message keeps its default text; callers read ErrorMessage
            // instead.
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <param name="exception">エラー詳細</param>
        public FeedbackUploadException(string errorMessage, string exception)
        {
            // Exception carries the error detail as text, not as an inner exception, and may be
            // null or empty.
            this.ErrorMessage = errorMessage;
            this.Exception = exception;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// エラー詳細
        /// </summary>
        public string Exception { get; private set; }
    }
}
