/*
 * Performs the actual HTTP request inside the worker AppDomain that CallJBoss creates. Every
 * overload narrows to the seven-parameter GetWebResponse, which sets up TLS, the timeout, the
 * proxy, the method, the content type, and the bearer and extra headers, writes any body, and
 * returns the open WebResponse. The Execute overloads read that response as UTF-8 text and then
 * dispose it. A WebException is turned into a CDWebException that carries the status, the HTTP
 * status code and the body text; that exception is serializable, so it can travel back across the
 * domain boundary. InitializeLifetimeService returns null so the remoting proxy does not expire
 * while CallJBoss still holds it.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Runtime.Serialization;
using System.Security.Policy;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Properties;

namespace Obtato.VoucherViewer.Common.WebHttp
{
    /// <summary>
    /// ドメインまたぎの呼出処理
    /// </summary>
    public sealed class CallJbossCrossDomain : MarshalByRefObject, ICallJBoss, IDisposable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CallJbossCrossDomain()
        {
        }

        /// <summary>
        /// リース期間を無期限にします。
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // AppDomain上の切り離し対策（Finalize呼ばれなくなる）
            return null;
        }

        public string Execute(string url, string contentType, string method, byte[] postData)
        {
            return this.Execute(url, contentType, method, string.Empty, postData, -1);
        }

        public string Execute(string url, string contentType, string method, string accessToken)
        {
            return this.Execute(url, contentType, method, accessToken, new byte[] { }, -1);
        }

        /// <summary>
        /// 呼出方法の実体
        /// Webクエリエラー発生時は独自の例外CDWebExceptionが発生する。
        /// </summary>
        /// <param name="url">コール先URL</param>
        /// <param name="method">POST, GET等HTTPメソッド名</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="contentType">コンテンツタイプ</param>
        /// <param name="postData">POSTデータ</param>
        /// <returns>ResponseText</returns>
        public string Execute(string url, string contentType, string method, string accessToken, byte[] postData)
        {
            return this.Execute(url, contentType, method, accessToken, postData, -1);
        }

        /// <summary>
        /// 呼出方法および取得の実体
        /// Webクエリエラー発生時は独自の例外CDWebExceptionが発生する。
        /// </summary>
        /// <param name="url">コール先URL</param>
        /// <param name="method">POST, GET等HTTPメソッド名</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="contentType">コンテンツタイプ</param>
        /// <param name="postData">POSTデータ</param>
        /// <returns>WebResponse</returns>
        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData)
        {
            // Passes null for the headers, which the header loop treats as having no extra
            // headers.
            return this.GetWebResponse(url, contentType, method, accessToken, null, postData);
        }

        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, Dictionary<string, string> header, byte[] postData)
        {
            return this.GetWebResponse(url, contentType, method, accessToken, header, postData, -1);
        }

        public string Execute(string url, string contentType, string method, byte[] postData, int timeoutSec)
        {
            return this.Execute(url, contentType, method, string.Empty, postData, timeoutSec);
        }

        public string Execute(string url, string contentType, string method, string accessToken, int timeoutSec)
        {
            return this.Execute(url, contentType, method, accessToken, new byte[] { }, timeoutSec);
        }

        /// <summary>
        /// The response is disposed here, so the caller receives only text. The GetWebResponse
        /// overloads instead hand the open response to their caller, who must dispose it.
        /// </summary>
        public string Execute(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            using (WebResponse response = this.GetWebResponse(url, contentType, method, accessToken, postData, timeoutSec))
            {
                using (var responseStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        // The whole body is buffered into one string, so very large responses are
                        // held entirely in memory.
                        // Returning inside the using blocks still disposes the reader, the stream
                        // and the response in reverse order.
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            return this.GetWebResponse(url, contentType, method, accessToken, null, postData, timeoutSec);
        }

        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, Dictionary<string,string> header, byte[] postData, int timeoutSec)
        {
            // Applied on every call, before the request object is created.
            WebProxyUtility.SetTLS12();

            var webRequest = WebRequest.Create(url);
            // Converts the timeout from seconds to milliseconds: timeoutSec 30 gives 30000, and -1
            // gives WebProxyUtility.GetTimeout() * 1000. Any other negative value, such as -2,
            // gives -2000, which the Timeout setter rejects with ArgumentOutOfRangeException. That
            // happens outside the try, so it is not wrapped in a CDWebException.
            webRequest.Timeout = timeoutSec != -1 ? timeoutSec * 1000 : WebProxyUtility.GetTimeout() * 1000;
            System.Net.IWebProxy proxy = WebProxyUtility.GetWebProxy();
            // Only a non-null proxy replaces the request's default proxy setting.
            if (proxy != null)
            {
                webRequest.Proxy = proxy;
            }
            webRequest.Method = method;
            webRequest.ContentType = contentType;
            if (!string.IsNullOrEmpty(accessToken))
            {
                // The header value has the form "scheme token", with both the header name and the
                // scheme taken from Resources; a null or empty token adds no header.
                webRequest.Headers.Add(Resources.JBossAuthorization, string.Format("{0} {1}", Resources.AuthorizationType_Bearer, accessToken));
            }

            if (header != null && 0 < header.Count)
            {
                // The cast gives null when the request is not an HttpWebRequest, and then
                // User-Agent goes through Headers.Add like any other key.
                var http = webRequest as System.Net.HttpWebRequest;
                foreach (var dat in header)
                {
                    // User-Agent is a restricted header that Headers.Add rejects on an
                    // HttpWebRequest, so it is set through the UserAgent property instead. The key
                    // is matched ignoring case, so "user-agent" is handled the same way.
                    if (http != null && string.Equals(dat.Key, "User-Agent", System.StringComparison.OrdinalIgnoreCase))
                    {
                        http.UserAgent = dat.Value;
                    }
                    else
                    {
                        // Other restricted headers, such as Content-Type or Host, make Headers.Add
                        // throw ArgumentException. This runs before the try, so that exception is
                        // not wrapped.
                        webRequest.Headers.Add(dat.Key, dat.Value);
                    }
                }
            }

            try
            {
                // Only a non-empty body sets ContentLength and opens the request stream. This
                // matters because opening the request stream for a GET throws
                // ProtocolViolationException.
                if (!postData.IsNullOrEmpty())
                {
                    webRequest.ContentLength = postData.Length;
                    // The stream is closed before GetResponse, which completes the body before the
                    // response is requested.
                    using (var stream = webRequest.GetRequestStream())
                    {
                        stream.Write(postData, 0, postData.Length);
                    }
                }

                // GetResponse also throws WebException for HTTP error statuses such as 404 or 500,
                // so those reach the caller as a CDWebException with StatusCode set.
                return webRequest.GetResponse();
            }
            catch (WebException we)
            {
                // ログ取得およびプロキシ経由接続不可時の登録のため、毎回CDWebExceptionを投げる
                throw new CDWebException(we);
            }
            catch (Exception )
            {
                // Any exception other than WebException, such as a ProtocolViolationException,
                // propagates unchanged.
                throw;
            }
        }

        /// <summary>
        /// 
        /// オブジェクトによって保持されているすべてのアンマネージ リソースを解放し、
        /// 通常は ガベージ コレクションに含めます。
        /// 
        /// </summary>

        public void Dispose()
        {
        }

    }

    /// <summary>
    /// Webリクエストエラー発生時の例外クラス
    /// </summary>
    [Serializable]
    public class CDWebException : Exception
    {
        #region Constructors

        /// <summary>
        /// CDWebException クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CDWebException()
        {
        }

        /// <summary>
        /// <para>指定したエラー メッセージをもつ CDWebException クラスのインスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーを説明するメッセージ</param>
        public CDWebException(string message) : base(message)
        {
        }

        /// <summary>
        /// <para>指定したエラー メッセージと内部例外をもつ CDWebException クラスのインスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーを説明するメッセージ</param>
        /// <param name="inner">現在の例外の原因である例外</param>
        public CDWebException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// <para>指定したシリアル化データをもつ CDWebException クラスのインスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">スローされる例外に関するシリアル化済みオブジェクト データを保持する SerializationInfo</param>
        /// <param name="context">転送元または転送先についての、コンテキスト情報を含む StreamingContext</param>
        protected CDWebException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Each field is read in its own try, so a missing or unreadable entry resets only that
            // field: Status falls back to UnknownError, and StatusCode and ResponseBody fall back
            // to null.
            try
            {
                this.Status = (WebExceptionStatus)info.GetInt32("Status");
            }
            catch
            {
                this.Status = WebExceptionStatus.UnknownError;
            }

            try
            {
                this.StatusCode = (HttpStatusCode)info.GetInt32("StatusCode");
            }
            catch
            {
                this.StatusCode = null;
            }

            try
            {
                this.ResponseBody = info.GetString("ResponseBody");
            }
            catch
            {
                this.ResponseBody = null;
            }
        }

        /// <summary>
        /// <para>SerializationInfo をスローされる例外に関するデータで設定します。</para>
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data goes first, so Message and InnerException travel too. The three keys
            // added here must match the names read in the deserialization constructor.
            base.GetObjectData(info, context);

            info.AddValue("Status", this.Status);
            info.AddValue("StatusCode", this.StatusCode);
            info.AddValue("ResponseBody", this.ResponseBody);
        }

        /// <summary>
        /// Webエラー発生状況
        /// </summary>
        public WebExceptionStatus Status { get; private set; }

        /// <summary>
        /// ネゴシエーションステータスコード
        /// </summary>
        public HttpStatusCode? StatusCode { get; private set; }

        /// <summary>
        /// ネゴシエーション結果ボディ文字列
        /// </summary>
        public string ResponseBody { get; private set; }

        /// <summary>
        /// Copies the WebException's message and keeps the WebException itself as the inner
        /// exception.
        /// </summary>
        public CDWebException(WebException we)
            : base(we.Message, we)
        {
            this.Status = we.Status;
            // StatusCode and ResponseBody stay null when no response came back, as on a timeout or
            // a name-resolution failure, where only Status has a value.
            this.StatusCode = null;
            this.ResponseBody = null;

            if (we.Response != null)
            {
                this.StatusCode = ((HttpWebResponse)we.Response).StatusCode;

                // Reads the body once, as UTF-8, into ResponseBody. The response stream is
                // consumed by this read, so the body is not available again from that stream.
                using (var stream = we.Response.GetResponseStream())
                using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    this.ResponseBody = reader.ReadToEnd();
                }
            }
        }
        #endregion
    }
}
