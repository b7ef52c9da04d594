/*
 * HTTP client for a polling server with four calls: issue a polling key, poll, cancel and
 * download. Each call builds a form-encoded body and posts it through CallJBossOnWorkerDomain to a
 * URL built from a registry-derived base, an API version and the call name. It then turns the
 * response into a PollingResult, always copying the status, content type and the
 * polling_result_code and polling_result_message headers. The body is text for three calls but a
 * temporary file path for Download. A CDWebException becomes a PollingResult carrying the
 * WebException status code instead of propagating.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using System.Net;
using System.Web;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    internal class ConnectPollingServer : WebHttpComBase, IConnectPollingServer
    {
        #region メンバー変数
        /// <summary>1回に受信するバイト数</summary>
        private static readonly int BufferSize_Download = 1024;
        /// <summary>呼出しタイムアウト</summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();
        #endregion

        #region div共通処理
        /// <summary>
        /// HTTP通信のエラーハンドル
        /// </summary>
        /// <param name="e"></param>
        private PollingResult ErrorWebException(CDWebException e)
        {
            // Only the error code and message are set; StatusCode, ContentType and Body stay as
            // the PollingResult constructor leaves them, so callers tell this case apart by
            // ErrorCode.
            return new PollingResult()
            {
                ErrorCode = ((int)ReturnStatus.ReturnStatus_Error_WebException).ToString(),
                ErrorMessage = StaticString.WebResError
            };
        }
        #endregion

        #region IConnectPollingServer 実装
        /// <summary>
        /// ポーリングキー発行処理
        /// </summary>
        public PollingResult IssuePollingkey(string accessToken,string targetService, string effectTime)
        {
            // The body is ASCII-encoded, so any non-ASCII character in targetService or effectTime
            // is sent as '?'.
            var param = $"target_service={targetService}&effect_time={effectTime}";
            byte[] postData = Encoding.ASCII.GetBytes(param);
            try
            {
                using (var commCls = new CallJBossOnWorkerDomain())
                {
                    var resCustomHeader = commCls.GetWebResponse(GetApiURL("IssuePollingkey"), Resources.ContentType_Form_UrlEncoded, Resources.Method_Post, accessToken, postData, TimeoutSec);
                    // The response is cast to HttpWebResponse because GetPollingResult reads its
                    // headers and status code.
                    return GetPollingResult((HttpWebResponse)resCustomHeader);
                }
            }
            catch (CDWebException ex)
            {
                Logger.Error("ポーリングサーバー：IssuePollingkey 呼び出しエラー", ex);
                return ErrorWebException(ex);
            }
        }

        /// <summary>
        /// ポーリング処理
        /// </summary>
        public PollingResult Polling(Guid pollingKey)
        {
            // A Guid's default text is 36 hex digits and hyphens, all plain ASCII in a form body.
            var param = $"polling_key={pollingKey}";
            byte[] postData = Encoding.ASCII.GetBytes(param);
            try
            {
                using (var commCls = new CallJBossOnWorkerDomain())
                {
                    // Polling is the one call sent with a null access token.
                    var resCustomHeader = commCls.GetWebResponse(GetApiURL("Polling"), Resources.ContentType_Form_UrlEncoded, Resources.Method_Post, null, postData, TimeoutSec);
                    return GetPollingResult((HttpWebResponse)resCustomHeader);
                }
            }
            catch (CDWebException ex)
            {
                Logger.Error("ポーリングサーバー：Polling 呼び出しエラー", ex);
                return ErrorWebException(ex);
            }
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        public PollingResult Cancel(string accessToken,Guid pollingKey)
        {
            var param = $"polling_key={pollingKey}";
            byte[] postData = Encoding.ASCII.GetBytes(param);
            try
            {
                using (var commCls = new CallJBossOnWorkerDomain())
                {
                    var resCustomHeader = commCls.GetWebResponse(GetApiURL("Cancel"), Resources.ContentType_Form_UrlEncoded, Resources.Method_Post, accessToken, postData, TimeoutSec);
                    return GetPollingResult((HttpWebResponse)resCustomHeader);
                }
            }
            catch (CDWebException ex)
            {
                Logger.Error("ポーリングサーバー：Cancel 呼び出しエラー", ex);
                return ErrorWebException(ex);
            }
        }

        /// <summary>
        /// ダウンロード処理
        /// </summary>
        public PollingResult Download(string accessToken, Guid pollingKey)
        {
            var param = $"polling_key={pollingKey}";
            byte[] postData = Encoding.ASCII.GetBytes(param);
            try
            {
                using (var commCls = new CallJBossOnWorkerDomain())
                {
                    var resCustomHeader = commCls.GetWebResponse(GetApiURL("Download"), Resources.ContentType_Form_UrlEncoded, Resources.Method_Post, accessToken, postData, TimeoutSec);
                    // Download differs from the other calls only in writing the body to a
                    // temporary file.
                    return GetDownloadResult((HttpWebResponse)resCustomHeader);
                }
            }
            catch (CDWebException ex)
            {
                Logger.Error("ポーリングサーバー：Download 呼び出しエラー", ex);
                return ErrorWebException(ex);
            }
        }
        #endregion

        #region プライベート

        /// <summary>
        /// Re-read from HKLM on every access through the debug key and value name, with
        /// Resources.PollingServerURL passed as the third argument.
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_DebugPollingServerURL, Resources.PollingServerURL);
            }
        }
        private string GetApiURL(string api)
        {
            // Joins the parts with slashes; for example, api "Cancel" yields base/version/Cancel,
            // and a base ending in "/" would produce a double slash.
            return $"{ServiceURL}/{Resources.PollingServerAPIVersion}/{api}";
        }

        private PollingResult GetPollingResult(HttpWebResponse res)
        {
            PollingResult result = new PollingResult();
            result.ContentType = res.ContentType;
            result.StatusCode = res.StatusCode;
            // Headers.Get returns null for an absent header, and UrlDecode passes null through, so
            // both fields can be null. The message is percent-decoded, with '+' read as a space.
            result.ErrorCode = res.Headers.Get("polling_result_code");
            result.ErrorMessage = HttpUtility.UrlDecode( res.Headers.Get("polling_result_message") );
            using (Stream stream = res.GetResponseStream())
            using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
            {
                // The whole body is read into memory as UTF-8 text.
                result.Body = sr.ReadToEnd();
            }
            return result;
        }

        private PollingResult GetDownloadResult(HttpWebResponse res)
        {
            PollingResult result = new PollingResult();
            result.ContentType = res.ContentType;
            result.StatusCode = res.StatusCode;
            result.ErrorCode = res.Headers.Get("polling_result_code");
            result.ErrorMessage = HttpUtility.UrlDecode(res.Headers.Get("polling_result_message"));
            using (Stream stream = res.GetResponseStream())
            {
                // Body holds the path of the temporary file, not its content; nothing here deletes
                // that file.
                result.Body = WriteBinary(stream);
            }
            return result;
        }

        private string WriteBinary(Stream stream)
        {
            // GetTempFileName creates an empty, uniquely named file, which FileMode.Create then
            // opens and truncates.
            String tmpFilename = System.IO.Path.GetTempFileName();
            byte[] buffer = new byte[BufferSize_Download];
            using (System.IO.FileStream fileStream = new System.IO.FileStream(tmpFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                while (true)
                {
                    // Reads until Read returns 0; for example, a 2500-byte body may arrive as
                    // 1024, 1024 and 452 bytes, though a stream may return fewer bytes per call.
                    int rlen = stream.Read(buffer, 0, buffer.Length);
                    if (rlen <= 0) break;
                    fileStream.Write(buffer, 0, rlen);
                }
                fileStream.Close();
            }
            return tmpFilename;
        }

        #endregion

    }
}
