/*
 * Uploads cached drive data after a path change, passing oldDataPath, newDataPath and
 * separationDataList to ObtatoDriveUploadCacheFileWorkflow. Unlike the refresh and rename
 * wrappers, it reads no Result from the workflow: finishing without an exception counts as
 * success.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTYD;

    /// <summary>
    /// ObtatoDriveUploadCacheFile
    /// </summary>
    public class ObtatoDriveUploadCacheFile : IObtatoDriveUploadCacheFile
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
        ~ObtatoDriveUploadCacheFile()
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

            // Only the flag is set; the class holds no resources.
            this.isDisposed = true;
        }

        /// <summary>
        /// やよいドライブファイルアップロードキャッシュ API メイン処理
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
        /// <param name="oldDataPath">旧データパス</param>
        /// <param name="newDataPath">新データパス</param>
        /// <param name="separationDataList">分離会計データリスト</param>
        /// <returns>処理結果</returns>
        public ObtatoDriveUploadCacheFileResult Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList)
        {
            try
            {
                ObtatoDriveUploadCacheFileWorkflow obtatoDriveUploadCacheFileWorkflow = new ObtatoDriveUploadCacheFileWorkflow(parent, oldDataPath, newDataPath, separationDataList);
                // parent goes to both the constructor and Execute.
                obtatoDriveUploadCacheFileWorkflow.Execute(parent);

                // Success is fixed here, with a null code and message. The workflow's outcome is
                // judged only by whether Execute threw.
                return new ObtatoDriveUploadCacheFileResult
                {
                    ResultType = ResultType.Success,
                    ResultCode = null,
                    ResultMessage = null
                };
            }
            catch (Exception e)
            {
                // Any exception becomes code 999, with e.ToString() supplying the type, message
                // and stack trace.
                return new ObtatoDriveUploadCacheFileResult
                {
                    ResultType = ResultType.Error,
                    ResultCode = (999).ToString(),
                    ResultMessage = e.ToString()
                };
            }
        }
        #endregion
    }
}
