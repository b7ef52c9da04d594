/*
 * Tells whether the viewer window exists and whether the calling window may use it. Execute finds
 * the window through ViewerCommon and, if it exists, compares the owner handle stored in shared
 * memory with the caller's handle.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
    using Obtato.CommonApp.CCProxy.Communication.Util;

    /// <summary>
    /// 証憑閲覧生存チェック
    /// </summary>
    public class IsViewerAlive : IIsViewerAlive
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// 証憑閲覧生存チェック
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <returns>更新処理結果</returns>
        public IsViewerAliveResult Execute(IntPtr parent)
        {
            //// プロセス名を渡して、プロセスが起動状態を確認
            ViewerCommon viewerCommon = new ViewerCommon();
            // A non-zero result means the viewer window was found; zero means the viewer is not
            // running.
            int result = viewerCommon.FindWindow();
            IsViewerAliveResult isViewerAliveResult = new IsViewerAliveResult();

            if (result != 0)
            {
                // プロセスがあるが会計ウィンドウハンドルを確認する
                IntPtr handle = viewerCommon.GetKaikeiHandleFromMMF();

                // 会計ウィンドウハンドルが取得できない、もしくは会計ウィンドウハンドルが一致しない場合はエラー
                if (handle != IntPtr.Zero && parent != handle)
                {
                    // Another window owns the viewer. The error result still sets IsAvailable, so
                    // IsAliveProcess, which reads only that flag, treats the viewer as running.
                    string errorCode = ViewerResultCode.ErrorAlreadyUserd;
                    return new IsViewerAliveResult()
                    {
                        ResultType = ResultType.Error,
                        ResultCode = errorCode,
                        ResultMessage = ViewerResultCode.MessageList[errorCode],
                        IsAvailable = true
                    };
                }

                // A zero stored handle (no owner) and the caller's own handle both count as
                // available.
                isViewerAliveResult.IsAvailable = true;
            }
            else
            {
                // When no window is found, the stored owner handle is not read at all.
                isViewerAliveResult.IsAvailable = false;
            }

            // Both the available path and the not-running path report Success; only an ownership
            // conflict reports Error.
            isViewerAliveResult.ResultType = ResultType.Success;

            return isViewerAliveResult;
        }

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~IsViewerAlive()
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

            // Sets the flag only; there is nothing to release.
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
    }
}
