/*
 * Sorts a failed web call into a StatusType for the result objects. A protocol error that carries
 * both a response body and an HTTP status code means the server answered, so it is reported as
 * UnKnown before any other test. Otherwise, a socket timeout or HTTP 408 gives TimeOut. That check
 * comes before the test for connect or name-resolution failures, which give NetWorkError, and
 * anything else is UnKnown.
 */
using System;
using System.Net;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    public static class WebApiErrorUtil_UR
    {
        public static StatusType GetWebExceptionErrorType(CDWebException we)
        {
            if (we.Status == WebExceptionStatus.ProtocolError &&
                we.ResponseBody != null &&
                we.StatusCode != null)
            {
                return StatusType.UnKnown;
            }

            Func<bool> IsTimeOutError = () =>
            {
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return true;
                }
                if (we.StatusCode != null && we.StatusCode == HttpStatusCode.RequestTimeout)
                {
                    return true;
                }
                return false;
            };

            Func<bool> IsNetworkError = () =>
            {
                if (we.Status == WebExceptionStatus.ConnectFailure ||
                    we.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    return true;
                }
                return false;
            };

            if (IsTimeOutError())
            {
                return StatusType.TimeOut;
            }

            if (IsNetworkError())
            {
                return StatusType.NetWorkError;
            }

            return StatusType.UnKnown;
        }
    }
}
