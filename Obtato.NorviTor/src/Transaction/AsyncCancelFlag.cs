/*
 * A one-shot cancel flag shared by several asynchronous workers. Cancel sets the flag and returns
 * whether it was already set, so only the first caller gets false.
 */
namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// 複数の非同期処理の中断通知を行うスレッドセーフな処理です。
    /// </summary>
    internal class AsyncCancelFlag
    {
        /// <summary>
        /// キャンセルされたかどうか
        /// </summary>
        private bool isCanceled;

        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsyncCancelFlag()
        {
        }

        /// <summary>
        /// キャンセルフラグを立てます。既にフラグが立っていた場合は、trueを返します。
        /// </summary>
        public bool Cancel()
        {
            bool result = false;

            // The read and the set happen under one lock, so two concurrent callers cannot both
            // see false.
            lock (this.lockObject)
            {
                result = isCanceled;

                isCanceled = true;
            }
            return result;
        }

    }
}
