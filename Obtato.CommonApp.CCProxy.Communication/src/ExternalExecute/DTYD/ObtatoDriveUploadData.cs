/*
 * Uploads drive data for dataPath by running a new WaitingWorkflow, here the one from the
 * DTYD.Waiting namespace, and returning its UpLoadDataResult directly.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting;

    /// <summary>
    /// やよいドライブからデータアップロードする
    /// </summary>
    public class ObtatoDriveUploadData : IObtatoDriveUploadData
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~ObtatoDriveUploadData()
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
            
            // Only the flag is set; no resources are held.
            this.isDisposed = true;
        }

        /// <summary>
        /// やよいドライブからデータアップロードする API メイン処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="dataPath">rootデータパス</param>
        /// <returns>upload result</returns>
        public UpLoadDataResult Execute(IntPtr parent, string dataPath)
        {
            WaitingWorkflow thisWorkflow = new WaitingWorkflow();
            // There is no try/catch here, so exceptions from the workflow reach the caller. The
            // download, refresh, rename and upload-cache wrappers turn them into error results
            // instead.
            return thisWorkflow.Execute(parent, dataPath);
        }
    }
}
