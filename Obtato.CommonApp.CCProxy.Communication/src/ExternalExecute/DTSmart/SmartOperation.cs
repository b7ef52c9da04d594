/*
 * Wraps OperationWorkflow as a disposable API object. Execute builds a new workflow for each call
 * and returns its SmartOperationResult as it is.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Operation;

    /// <summary>
    /// SmartOperation API
    /// </summary>
    public class SmartOperation : ISmartOperation
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~SmartOperation()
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

            // Marks the object disposed; repeat calls return early at the guard above.
            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer is suppressed, so Dispose(false) does not
            // run a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// SmartOperationメイン処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jsonDataPath">jsonDataPath</param>
        /// <param name="jigyoshoToken">jigyoshoToken</param>
        /// <param name="option">option</param>
        /// <param name="bumonDataPath">bumonDataPath</param>
        /// <returns>結果</returns>
        public SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath)
        {
            OperationWorkflow thisWorkflow = new OperationWorkflow();
            // parent, jsonDataPath, jigyoshoToken, option and bumonDataPath are forwarded in the
            // same order; exceptions from the workflow are not caught here.
            return thisWorkflow.Execute(parent, jsonDataPath, jigyoshoToken, option, bumonDataPath);
        }
    }
}
