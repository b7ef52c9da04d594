/*
 * Translates failures from Web API calls into the app's status codes and error payloads.
 * GetWAStatusCode classifies a CDWebException or a UniID error type. GetUniIDAuthErrorType and
 * GetUniIDAuthErrorMessage build on that classification to describe authentication failures.
 * MargeWAStatusCode combines two codes into one, and GetErrorResponseJson and GetErrorResponseXML
 * turn an error response into a typed DTO. A body that cannot be parsed never makes these methods
 * throw; they fall back to an unknown type, an empty message or a null DTO.
 */
using System;
using System.Net;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// Web APIのエラー処理ユーティリティ。
    /// </summary>
    public static class WebApiErrorUtil
    {
        /// <summary>
        /// Web API通信のエラー状態を取得する。
        /// </summary>
        /// <param name="we"><see cref="CDWebException"/></param>
        /// <returns>通信エラー状態</returns>
        public static WAStatusCode GetWAStatusCode(CDWebException we)
        {
            // A 401 counts as an authentication error only when it arrives as a protocol error
            // with a body; a 401 without a body falls through and ends as WASC_ERROR_UNKNOWN.
            if (we.Status == WebExceptionStatus.ProtocolError && we.ResponseBody != null)
            {
                if (we.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return WAStatusCode.WASC_ERROR_AUTH;
                }
            }

            // Checked in this order: a transport timeout or HTTP 408 gives WASC_ERROR_TIMEOUT, and
            // a failed connection or name lookup gives WASC_ERROR_NETWORK. Anything else, such as
            // HTTP 500, gives WASC_ERROR_UNKNOWN.
            if (we.Status == WebExceptionStatus.Timeout || we.StatusCode == HttpStatusCode.RequestTimeout) // 408
            {
                return WAStatusCode.WASC_ERROR_TIMEOUT;
            }
            if (we.Status == WebExceptionStatus.ConnectFailure || we.Status == WebExceptionStatus.NameResolutionFailure)
            {
                return WAStatusCode.WASC_ERROR_NETWORK;
            }

            return WAStatusCode.WASC_ERROR_UNKNOWN;
        }

        /// <summary>
        /// Web API通信のエラー状態を取得する。
        /// </summary>
        /// <param name="errType"><see cref="UniIDAuthErrorType"/></param>
        /// <returns>通信エラー状態</returns>
        public static WAStatusCode GetWAStatusCode(UniIDAuthErrorType errType)
        {
            // ServerError maps to WASC_ERROR_NETWORK, the reverse of the mapping in
            // GetUniIDAuthErrorType, so ErrorAuth, TimeOut and ServerError each round-trip through
            // a WAStatusCode.
            if (errType == UniIDAuthErrorType.ErrorAuth)
            {
                return WAStatusCode.WASC_ERROR_AUTH;
            }
            else if (errType == UniIDAuthErrorType.TimeOut)
            {
                return WAStatusCode.WASC_ERROR_TIMEOUT;
            }
            else if (errType == UniIDAuthErrorType.ServerError)
            {
                return WAStatusCode.WASC_ERROR_NETWORK;
            }
            return WAStatusCode.WASC_ERROR_UNKNOWN;
        }

        /// <summary>
        /// UnidID認証のエラータイプを取得する。
        /// </summary>
        /// <param name="we"><see cref="CDWebException"/></param>
        /// <returns>通信エラー状態</returns>
        public static UniIDAuthErrorType GetUniIDAuthErrorType(CDWebException we)
        {
            // Starts from the WAStatusCode classification, so only timeouts, network failures and
            // 401s with a body get a specific type.
            var status = GetWAStatusCode(we);
            if (status == WAStatusCode.WASC_ERROR_TIMEOUT) return UniIDAuthErrorType.TimeOut;
            else if (status == WAStatusCode.WASC_ERROR_NETWORK) return UniIDAuthErrorType.ServerError;
            else if (status == WAStatusCode.WASC_ERROR_AUTH)
            {
                try
                {
                    // The body is parsed only to check that it is a token error response, and the
                    // parsed value is not used; a body that fails to parse makes the result
                    // UnKnown.
                    JsonUtility.ToClassData<GetTokensResponseErrorResponseDto>(we.ResponseBody);
                }
                catch
                {
                    return UniIDAuthErrorType.UnKnown;
                }

                if (we.StatusCode == HttpStatusCode.InternalServerError) return UniIDAuthErrorType.ServerError;
                return UniIDAuthErrorType.ErrorAuth;
            }
            return UniIDAuthErrorType.UnKnown;
        }

        /// <summary>
        /// UnidID認証のエラー種類を取得する。
        /// </summary>
        /// <param name="we"><see cref="CDWebException"/></param>
        /// <returns>エラー種類</returns>
        public static string GetUniIDAuthErrorMessage(CDWebException we)
        {
            // Errors other than authentication errors keep the exception's own message.
            var resultMessage = we.Message;
            var status = GetWAStatusCode(we);
            if (status == WAStatusCode.WASC_ERROR_AUTH)
            {
                try
                {
                    // An authentication message comes from ResultMessage in the body, with each
                    // <br> turned into CRLF. A body that does not parse, or a missing
                    // ResultMessage that makes Replace throw, yields an empty string.
                    resultMessage = JsonUtility.ToClassData<GetTokensResponseErrorResponseDto>(we.ResponseBody).ResultMessage;
                    resultMessage = resultMessage.Replace("<br>", "\r\n");
                }
                catch
                {
                    resultMessage = string.Empty;
                }
            }
            return resultMessage;
        }

        /// <summary>
        /// Web API通信のエラー状態をマージする。
        /// </summary>
        /// <param name="code1"><see cref="WAStatusCode"/></param>
        /// <param name="code2"><see cref="WAStatusCode"/></param>
        /// <returns>マージ結果</returns>
        public static WAStatusCode MargeWAStatusCode(WAStatusCode code1, WAStatusCode code2)
        {
            // Equal codes are kept, WASC_OK yields to any other code, and between two different
            // errors the lower enum value wins, so the enum's declaration order sets the priority.
            // For example, WASC_OK with WASC_ERROR_TIMEOUT gives WASC_ERROR_TIMEOUT.
            if (code1 == code2) return code1;
            // WASC_OK
            if (code1 == WAStatusCode.WASC_OK) return code2;
            if (code2 == WAStatusCode.WASC_OK) return code1;
            if (code1 < code2) return code1;
            return code2;
        }

        /// <summary>
        /// Web API通信APIのレスポンス返却値が条件に該当したときの キャストされた通信結果を返します。
        /// </summary>
        /// <typeparam name="T">Web API Xmlデータ構造</typeparam>
        /// <param name="we"></param>
        /// <returns>Web APIのResponse返却値</returns>
        public static T GetErrorResponseJson<T>(CDWebException we) where T : class, IWebApiResposeBase, new()
        {
            try
            {
                // Not-found errors get a built DTO; all other errors get the response body parsed
                // as JSON, or null when there is no body.
                if (IsNotFound(we))
                {
                    return SetNotFoundMessage<T>();
                }
                else
                {
                    return GetJsonResponseData<T>(we);
                }
            }
            catch
            {
                // For a class type, default is null, so any exception from the check or the
                // parsing gives the caller a null DTO.
                return default; // 処理を続行する。
            }
        }

        /// <summary>
        /// Web API通信APIのレスポンス返却値が条件に該当したときの キャストされた通信結果を返します。
        /// </summary>
        /// <typeparam name="T">Web API Xmlデータ構造</typeparam>
        /// <param name="we"></param>
        /// <returns>Web APIのResponse返却値</returns>
        public static T GetErrorResponseXML<T>(CDWebException we) where T : class, IWebApiResposeBase, new()
        {
            try
            {
                if (IsNotFound(we))
                {
                    return SetNotFoundMessage<T>();
                }
                else
                {
                    // Same flow as GetErrorResponseJson, except that the body is read as XML
                    // through XMLDataContrctUtility.
                    return GetXMLResponseData<T>(we);
                }
            }
            catch
            {
                return default; // 処理を続行する。
            }
        }

        #region inner method

        private static bool IsNotFound(CDWebException we)
        {
            // A null StatusCode counts as not found, so a failure with no HTTP status also gets
            // the MSG_404 text with Code "ERROR".
            return (we.StatusCode == null || we.StatusCode == System.Net.HttpStatusCode.NotFound);
        }

        private static T SetNotFoundMessage<T>() where T : class, IWebApiResposeBase, new()
        {
            T t = new T();
            t.Code = "ERROR";
            t.Message = Obtato.CommonApp.CCProxy.Communication.Properties.Resources.MSG_404;
            return t;
        }

        private static T GetJsonResponseData<T>(CDWebException we) where T : class
        {
            // A null body returns null before reaching the parser.
            if (we.ResponseBody == null) return null;
            return JsonUtility.ToClassData<T>(we.ResponseBody);
        }

        private static T GetXMLResponseData<T>(CDWebException we) where T : class
        {
            if (we.ResponseBody == null) return null;
            return XMLDataContrctUtility.ToClassData<T>(we.ResponseBody);
        }

        #endregion

    }
}
