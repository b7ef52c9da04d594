/*
 * Renames drive data from oldDataPath to newDataPath through ObtatoDriveRenameDataWorkflow and
 * reports the outcome as an ObtatoDriveRenameDataResult. The workflow's Result supplies the type,
 * code and message; exceptions become an error result instead of propagating.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTYD;

    /// <summary>
    /// ObtatoDriveRenameData
    /// </summary>
    public class ObtatoDriveRenameData : IObtatoDriveRenameData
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
        ~ObtatoDriveRenameData()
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
            
            // Only the flag is set; nothing is released.
            this.isDisposed = true;
        }

        /// <summary>
        /// やよいドライブデータリネーム API メイン処理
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
        /// <param name="oldDataPath">変更前データパス</param>
        /// <param name="newDataPath">変更後データパス</param>
        /// <returns>処理結果</returns>
        public ObtatoDriveRenameDataResult Execute(IntPtr parent, string oldDataPath, string newDataPath)
        {
            try
            {
                // Both paths go to the workflow constructor; parent goes to the constructor and
                // again to Execute.
                ObtatoDriveRenameDataWorkflow obtatoDriveRenameDataWorkflow = new ObtatoDriveRenameDataWorkflow(parent, oldDataPath, newDataPath);
                obtatoDriveRenameDataWorkflow.Execute(parent);

                // Copies the workflow's own ResultType, code and message, so an error the workflow
                // records without throwing still reaches the caller.
                return new ObtatoDriveRenameDataResult
                {
                    ResultType = obtatoDriveRenameDataWorkflow.Result.ResultType,
                    ResultCode = obtatoDriveRenameDataWorkflow.Result.ResultCode,
                    ResultMessage = obtatoDriveRenameDataWorkflow.Result.ResultMessage
                };
            }
            catch (Exception e)
            {
                // Any exception becomes code 999 with e.ToString() as the message, including a
                // null Result during the copy above.
                return new ObtatoDriveRenameDataResult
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
