/*
 * Ends a viewer session for the calling window. Execute reads the owner window handle that
 * ViewerCommon keeps in shared memory and refuses if another window owns the viewer; otherwise it
 * has ViewerCommon send the close message.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;

    /// <summary>
    /// 証憑閲覧終了処理
    /// </summary>
    public class CloseViewer : ICloseViewer
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~CloseViewer()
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

            // Only marks the instance as disposed; no resources are held.
            this.isDisposed = true;
        }

        /// <summary>
        /// メイン処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 証憑閲覧終了処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <returns>API処理結果</returns>
        public CloseViewerResult Execute(IntPtr parent)
        {
            // 会計と領収書のプロセス番号の確認
            ViewerCommon viewerCommon = new ViewerCommon();
            IntPtr handle = viewerCommon.GetKaikeiHandleFromMMF();
            // A zero stored handle means no owner is recorded, so closing is allowed. Only a
            // different non-zero handle is refused.
            if (handle != IntPtr.Zero && handle != parent)
            {
                // The error code also serves as the key into MessageList for the user message.
                string errorCode = ViewerResultCode.ErrorAlreadyUserd;
                return new CloseViewerResult()
                {
                    ResultType = ResultType.Error,
                    ResultCode = errorCode,
                    ResultMessage = ViewerResultCode.MessageList[errorCode]
                };
            }

            // ただ正常に終了のデータだけ返す
            CloseViewerResult result = new CloseViewerResult();

            // The outcome of SendClose is not checked; on this path the caller gets a result
            // object with no fields set.
            viewerCommon.SendClose();

            return result;
        }
    }
}
