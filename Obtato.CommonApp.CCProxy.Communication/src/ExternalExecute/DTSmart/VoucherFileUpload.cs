/*
 * Passes a JSON request to VoucherFileUploadWorkflow and returns the workflow's JSON reply, so the
 * upload API works only in strings.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Startup;

    /// <summary>
    /// VoucherFileUpload
    /// </summary>
    public class VoucherFileUpload : IVoucherFileUpload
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
        ~VoucherFileUpload()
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
            // Repeated Dispose calls stop at the guard; only the flag changes.
            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running Dispose(false) once Dispose has been called
            // explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region "Execute メソッド"

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jsonData">リクエストJSONデータ</param>
        /// <returns>処理結果JSONデータ</returns>
        public string Execute(IntPtr parent, string jsonData)
        {
            VoucherFileUploadWorkflow workflow = new VoucherFileUploadWorkflow();
            // The request and reply stay as JSON text; parsing and building them happens in the
            // workflow, and exceptions are not caught here.
            return workflow.Execute(parent, jsonData);
        }
        #endregion
    }
}
