/*
 * Sends a string payload through a Collector and wraps the outcome in a CollectorResult that holds
 * a status code and the response DTO. Execute logs the start and calls Collector.Execute, and it
 * sets the status to WASC_OK only if that call returns. A CDWebException is turned into an auth,
 * timeout, network or unknown status by GetWAStatusCode, and any other exception becomes unknown.
 * Both failure paths return a null DTO.
 */
using System;
using System.Net;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// CollectorResult
    /// </summary>
    public class CollectorResult
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CollectorResult()
        {
            // The default is an error status, so a result that is never updated reads as a
            // failure.
            Status = WAStatusCode.WASC_ERROR_UNKNOWN;
            Dto = null;
        }

        /// <summary>
        /// Status
        /// </summary>
        public WAStatusCode Status;

        /// <summary>
        /// Dto
        /// </summary>
        public CollectorResponseDto Dto;
    }

    /// <summary>
    /// CollectorBiz
    /// </summary>
    public class CollectorBiz
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CollectorBiz()
        {
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns>処理結果</returns>
        public CollectorResult Execute(string sendData)
        {
            var mainCode = (int)MCodeMain.CollectorBiz;
            MPLogger.Debug(mainCode, (int)MCodeSub.Start, "行動履歴送信開始", null);

            CollectorResult result = new CollectorResult();
            try
            {
                Collector collector = new Collector();
                // If Collector.Execute throws, Dto is never assigned, and Status stays at the
                // unknown default until a catch block sets it.
                result.Dto = collector.Execute(sendData);

                result.Status = WAStatusCode.WASC_OK;

                MPLogger.Debug(mainCode, (int)MCodeSub.SucceedEnd, "行動履歴送信完了", null);

                return result;
            }
            catch (CDWebException e)
            {
                // The web-exception path logs with subcode Exception and the generic path logs
                // with Unknown, so the log shows which kind of failure occurred.
                MPLogger.Error(mainCode, (int)MCodeSub.Exception, "行動履歴送信エラー", e);

                // MargeWAStatusCode combines the error with the initial WASC_ERROR_UNKNOWN status
                // rather than overwriting it.
                result.Status = WebApiErrorUtil.MargeWAStatusCode(result.Status, GetWAStatusCode(e));
                result.Dto = null;
                return result;
            }
            catch (Exception e)
            {
                MPLogger.Error(mainCode, (int)MCodeSub.Unknown, "行動履歴送信エラー", e);

                // A non-web exception is always merged as unknown, whatever the exception type.
                result.Status = WebApiErrorUtil.MargeWAStatusCode(result.Status, WAStatusCode.WASC_ERROR_UNKNOWN);
                result.Dto = null;
                return result;
            }
        }

        /// <summary>
        /// エラーステータスコードの取得
        /// </summary>
        /// <param name="we">Web例外</param>
        /// <returns>エラーステータスコード</returns>
        private WAStatusCode GetWAStatusCode(CDWebException we)
        {
            // ステータスがProtocolErrorかつ、レスポンスボディーが空ではない場合
            if ((we.Status == WebExceptionStatus.ProtocolError) && (we.ResponseBody != null))
            {
                // エラーステータスコードが認証エラーの場合
                if (we.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // A 401 is reported as auth only when the status is ProtocolError and a
                    // response body exists. A 401 with a null body passes the timeout and network
                    // checks and ends as unknown.
                    return WAStatusCode.WASC_ERROR_AUTH;
                }
            }

            // ウェブ例外のステータスがタイムアウトもしくは、
            // エラーステータスコードがHttpStatusCode.RequestTimeoutの場合
            if (we.Status == WebExceptionStatus.Timeout ||
                (we.StatusCode != null && we.StatusCode == HttpStatusCode.RequestTimeout))
            {
                // A client-side Timeout status or an HTTP 408 reply both give timeout. For
                // example, a request that never gets a response but times out returns here.
                return WAStatusCode.WASC_ERROR_TIMEOUT;
            }

            // ウェブ例外のステータスが接続の失敗、
            // 名前解決の失敗、受信の失敗、送信の失敗の場合はWASC_ERROR_NETWORKを返します。
            if ((we.Status == WebExceptionStatus.ConnectFailure) ||
                (we.Status == WebExceptionStatus.NameResolutionFailure) ||
                (we.Status == WebExceptionStatus.ReceiveFailure) ||
                (we.Status == WebExceptionStatus.SendFailure))
            {
                return WAStatusCode.WASC_ERROR_NETWORK;
            }

            // Anything else, for example a trust failure, is reported as unknown.
            return WAStatusCode.WASC_ERROR_UNKNOWN;
        }
    }
}
