/*
 * Runs the startup check through a fresh StartupWorkflow on each Execute call and returns its
 * boolean answer.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Startup;

    /// <summary>
    /// スマートリンクスタートアップ起動処理
    /// </summary>
    public class SmartStartup : ISmartStartup
    {
        /// <summary>
        /// メンバ変数
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~SmartStartup()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // Only the flag is set; there is nothing to free.
            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the finalizer from calling Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// スマートリンク起動確認メイン処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="isFirst">起動前</param>
        /// <returns>処理結果</returns>
        public bool Execute(IntPtr parent, bool isFirst)
        {
            StartupWorkflow thisWorkflow = new StartupWorkflow();
            // isFirst goes to the workflow unchanged, and exceptions from the workflow are not
            // caught here.
            return thisWorkflow.Execute(parent, isFirst);
        }
    }
}
