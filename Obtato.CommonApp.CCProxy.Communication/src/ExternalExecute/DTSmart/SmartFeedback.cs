/*
 * Exposes the feedback operation as a disposable API object. Execute creates a new
 * FeedbackWorkflow for each call and returns its result unchanged.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Feedback;

    /// <summary>
    /// SmartFeedback API
    /// </summary>
    public class SmartFeedback : ISmartFeedback
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~SmartFeedback()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless; only the flag changes.
            if (this.isDisposed)
            {
                return;
            }

            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// SmartFeedbackメイン処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jsonDataPath">jsonDataPath</param>
        /// <param name="feedbackPath">feedbackPath</param>
        /// <param name="rulePath">rulePath</param>
        /// <param name="jigyoshoToken">jigyoshoToken</param>
        /// <returns>結果</returns>
        public SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            FeedbackWorkflow thisWorkflow = new FeedbackWorkflow();
            // All five arguments pass through unchanged. Nothing here catches exceptions, so any
            // exception from the workflow reaches the caller.
            return thisWorkflow.Execute(parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken);
        }
    }
}
