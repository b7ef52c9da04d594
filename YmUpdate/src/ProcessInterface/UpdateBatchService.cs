/*
 * Base class for the channels that hand the update context to the installer-launch process:
 * derived classes implement Start and Dispose(bool), while the public Dispose ensures the release
 * logic runs once.
 */
using System;

namespace Obtato.YmUpdate.ProcessInterface
{
    /// <summary>
    /// インストーラー起動プロセスとの受信処理を定義します。
    /// </summary>
    abstract class UpdateBatchService : IDisposable
    {
        /// <summary>
        /// インストーラー起動プロセスとの受信処理を終了しているかどうかを取得します。
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// インストーラー起動プロセスとの受信処理を行います。
        /// </summary>
        public abstract void Start();

        /// <summary>
        /// 派生クラスでは、受信を終了する処理を実装します。
        /// </summary>
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// インストーラー起動プロセスとの受信処理を初期化します。
        /// </summary>
        protected UpdateBatchService()
        {
            this.IsDisposed = false;
        }

        /// <summary>
        /// Disposeで解放していない場合はDispose(bool)メソッドを呼び出して組み込まれたリソースの解放を行います。
        /// </summary>
        public void Dispose() 
        {
            // 解放されていない場合
            if (!this.IsDisposed)
            {
                this.Dispose(true);
                // The flag is set only after Dispose(true) returns, so if release throws, a later
                // Dispose call tries again.
                this.IsDisposed = true;
            }
        }
    }
}
