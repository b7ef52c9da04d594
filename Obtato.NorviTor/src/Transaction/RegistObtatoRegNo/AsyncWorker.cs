/*
 * Base for the asynchronous registration check workers. A subclass starts its work in StartAsync
 * with a shared AsyncCancelFlag and reports through the callback stored at construction.
 */
using System;
using Obtato.IxroTo.Log;
using System.Runtime.ConstrainedExecution;

namespace Obtato.NorviTor.Transaction.RegistObtatoRegNo
{
    /// <summary>
    /// 非同期処理の基本クラスです。
    /// </summary>
    abstract class AsyncWorker
    {
        /// <summary>
        /// 結果通知用のコールバックを指定して
        /// <see cref="AsyncWorker"/>クラスのインスタンスを初期化します。
        /// </summary>
        protected AsyncWorker(Action<RegistAndCheckCompletedEventArgs> callback)
        {
            // Subclasses invoke this through the Cacllback property to report their result.
            this.Cacllback = callback;
        }

        /// <summary>
        /// 非同期処理を開始します。
        /// </summary>
        public abstract void StartAsync(AsyncCancelFlag cancelFlag);
        
        /// <summary>
        /// 結果を通知するためのコールバックを取得します。
        /// </summary>
        protected Action<RegistAndCheckCompletedEventArgs> Cacllback { get; private set; }
    }
}
