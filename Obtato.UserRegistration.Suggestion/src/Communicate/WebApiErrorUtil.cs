/*
 * Maps a CDWebException onto the ErrorType the result objects report. The checks run in order: a
 * protocol error carrying both a response body and a status code is UnKnown; a timeout status or
 * HTTP 408 is TimeOut; a connect or name-resolution failure is NetWorkError; anything else is
 * UnKnown. RequestError is never returned here.
 */
using System.Net;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;

namespace Obtato.UserRegistration.Suggestion.Communicate
{
    class WebApiErrorUtil
    {
        /// <summary>
        /// CDWebExceptionのエラータイプを判定する。
        /// </summary>
        /// <param name="we">例外</param>
        /// <returns>エラータイプ</returns>
        public static ErrorType GetWebExceptionErrorType(CDWebException we)
        {
            //応答ボディが存在かつステータスコードが存在する場合、不明のエラーとする。
            if (we.Status == WebExceptionStatus.ProtocolError && we.ResponseBody != null && we.StatusCode != null)
            {
                return ErrorType.UnKnown;
            }
            //ネットワークがタイムアウトが発生した場合
            if (we.Status == WebExceptionStatus.Timeout || we.StatusCode == HttpStatusCode.RequestTimeout)
            {
                // Since the protocol-error check runs first, a 408 reply that arrives with a body
                // is UnKnown, not TimeOut.
                return ErrorType.TimeOut;
            }
            //ネットワークがエラーが発生した場合
            if (we.Status == WebExceptionStatus.ConnectFailure || we.Status == WebExceptionStatus.NameResolutionFailure)
            {
                return ErrorType.NetWorkError;
            }
            //それ以下、不明のエラーが発生した場合。
            return ErrorType.UnKnown;
        }
    }
}
