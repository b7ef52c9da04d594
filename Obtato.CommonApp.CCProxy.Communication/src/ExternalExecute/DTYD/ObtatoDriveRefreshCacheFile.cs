/*
 * Refreshes the cached copy of drive data for a path and reports the outcome as an
 * ObtatoDriveRefreshCacheFileResult. Execute builds an ObtatoDriveRefreshCacheFileWorkflow, runs
 * it, then copies the fields of its Result, including the DataPath it produced.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTYD;

    /// <summary>
    /// やよいドライブファイルキャッシュリフレッシュ API
    /// </summary>
    public class ObtatoDriveRefreshCacheFile : IObtatoDriveRefreshCacheFile
    {
        #region メンバ変数

        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        #endregion

        #region "デストラクタ"

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~ObtatoDriveRefreshCacheFile()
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
            
            // Only the flag is set; the class holds nothing to release.
            this.isDisposed = true;
        }

        /// <summary>
        /// やよいドライブファイルキャッシュリフレッシュAPI メイン処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region "Execute メソッド"

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="dataPath">rootデータパス</param>
        /// <returns>result</returns>
        public ObtatoDriveRefreshCacheFileResult Execute(IntPtr parent, string dataPath)
        {
            try
            {
                ObtatoDriveRefreshCacheFileWorkflow refreshCacheFileWorkflow = new ObtatoDriveRefreshCacheFileWorkflow(parent, dataPath);
                // parent is passed both to the constructor and to Execute.
                refreshCacheFileWorkflow.Execute(parent);

                // The workflow's ResultType, code, message and DataPath are copied unchanged, so a
                // failure the workflow records without throwing still reaches the caller. A null
                // Result throws here and lands in the catch below.
                return new ObtatoDriveRefreshCacheFileResult
                {
                    ResultType = refreshCacheFileWorkflow.Result.ResultType,
                    ResultCode = refreshCacheFileWorkflow.Result.ResultCode,
                    ResultMessage = refreshCacheFileWorkflow.Result.ResultMessage,
                    DataPath = refreshCacheFileWorkflow.Result.DataPath
                };
            }
            catch (Exception e)
            {
                // Any exception becomes code 999 with e.ToString(), so the message carries the
                // exception type and stack trace, and DataPath is null.
                return new ObtatoDriveRefreshCacheFileResult
                {
                    ResultType = ResultType.Error,
                    ResultCode = (999).ToString(),
                    ResultMessage = e.ToString(),
                    DataPath = null
                };
            }
        }
        #endregion
    }
}
