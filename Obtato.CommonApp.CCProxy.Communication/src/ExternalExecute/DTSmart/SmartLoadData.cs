/*
 * Loads data for the caller by running a WaitingWorkflow and reshaping its SmartOperationResult
 * into a SmartLoadDataResult. Only the first entry of the returned path list is kept.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting;

    /// <summary>
    /// SmartLoadData
    /// </summary>
    public class SmartLoadData : ISmartLoadData
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~SmartLoadData()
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

            // Only the flag is set; the class owns no resources.
            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// データロードメイン処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="url">URL</param>
        /// <param name="jsonDataPath">JSONデータパス</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        /// <returns>処理結果</returns>
        public SmartLoadDataResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken)
        {
            WaitingWorkflow thisWorkflow = new WaitingWorkflow();
            // The last two workflow arguments are passed as null; url, jsonDataPath and
            // jigyoshoToken go through unchanged.
            SmartOperationResult returnValue = thisWorkflow.Execute(parent, url, jsonDataPath, jigyoshoToken, null, null);
            // Copies the result type, code, message and DSGuidError. SmartDataPathList[0] throws
            // when the list is empty or null, and nothing here catches it, so a workflow result
            // without a path reaches the caller as an exception.
            return new SmartLoadDataResult
                {
                    ResultType = returnValue.ResultType,
                    ResultCode = returnValue.ResultCode,
                    ResultMessage = returnValue.ResultMessage,
                    SmartDataPath = returnValue.SmartDataPathList[0],
                    DSGuidError = returnValue.DSGuidError
                };
        }
    }
}
