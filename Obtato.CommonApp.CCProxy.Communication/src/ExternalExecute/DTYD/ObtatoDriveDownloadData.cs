/*
 * Downloads one file from the drive to a local dataPath and turns every outcome into an
 * ObtatoDriveDownloadDataResult. Execute fetches an access token, sets up an ObtatoDriveDownload
 * with the progress and cancel callbacks, and runs it. Success, SeldeNoException and any other
 * exception are each mapped to a result object, so no exception leaves Execute.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
    using Obtato.CommonApp.CCProxy.Communication.DTYD;

    /// <summary>
    /// やよいドライブからデータダウンロードする
    /// </summary>
    public class ObtatoDriveDownloadData : IObtatoDriveDownloadData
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
        ~ObtatoDriveDownloadData()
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
            
            // Only the flag changes; nothing else is released.
            this.isDisposed = true;
        }

        /// <summary>
        /// やよいドライブからデータダウンロードする API メイン処理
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
        /// <param name="rootId">rootデータパス</param>
        /// <param name="fileId">fileData</param>
        /// <param name="dataPath">データパス</param>
        /// <param name="callbackProgress">ダウンロード進捗更新処理</param>
        /// <param name="isCancelAct">ダウンロード中断判定処理</param>
        /// <returns>処理結果</returns>
        public ObtatoDriveDownloadDataResult Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct)
        {
            try
            {
                // The access token is fetched before the download object exists, so a token
                // failure is caught below like any other error.
                var dlWflow = new ObtatoDriveDownload(parent, DTYDCommon.GetAccessToken(parent, false), rootId, fileId, dataPath);
                dlWflow.CallbackProgress = callbackProgress;
                // Both callbacks are assigned before Execute starts the download.
                dlWflow.IsCancelAct = isCancelAct;
                dlWflow.Execute();
                
                // Success leaves ResultCode and ResultMessage unset.
                return new ObtatoDriveDownloadDataResult
                {
                    ResultType = ResultType.Success,
                };
            }
            catch (SeldeNoException yde)
            {
                // SeldeNoException carries its own code; its ResultString entries are joined one
                // per line.
                return new ObtatoDriveDownloadDataResult
                {
                    ResultType = ResultType.Error,
                    ResultCode = yde.ResultCode.ToString(),
                    ResultMessage = string.Join(Environment.NewLine, yde.ResultString),
                };
            }
            catch (Exception e)
            {
                // Any other exception maps to code 999 with only e.Message. The refresh, rename
                // and upload-cache wrappers instead pass e.ToString(), which includes the stack
                // trace.
                return new ObtatoDriveDownloadDataResult
                {
                    ResultType = ResultType.Error,
                    ResultCode = (999).ToString(),
                    ResultMessage = e.Message,
                };
            }
        }
        #endregion
    }
}
