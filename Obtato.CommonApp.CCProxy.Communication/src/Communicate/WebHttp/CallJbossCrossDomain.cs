/*
 * Performs the HTTP requests. It builds a WebRequest with a timeout in seconds, the configured
 * proxy, method, content type and an optional token header, writes any body, and returns either
 * the response or its body read as UTF-8. Every string-returning Execute funnels into the
 * six-parameter GetWebResponse, with -1 standing for the configured timeout and an empty array or
 * empty token for absent arguments. Deriving from MarshalByRefObject lets CallJBoss reach it
 * through a proxy from another AppDomain, and the disabled lifetime lease keeps that proxy
 * connected while idle. WebException failures are rethrown as the serializable CDWebException so
 * they can cross back to the caller.
 */
using System;
using System.Net;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// Jbossアクセスクラス
    /// </summary>
    public sealed class CallJbossCrossDomain : MarshalByRefObject, ICallJBoss
    {
        public CallJbossCrossDomain()
        {

        }

        /// <summary>
        /// 永久に家へ帰らなくていいという設定にする
        /// 1分で帰ってしまう件の対策
        /// </summary>
        /// <returns>null</returns>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override Object InitializeLifetimeService()
        {
            // null を返すと 永続的
            return null;
        }


        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="postData">POSTするデータ</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, byte[] postData)
        {
            // The six-parameter overloads read -1 as "use WebProxyUtility.GetTimeout", and an
            // empty token leaves the header out.
            return Execute(url, contentType, method, String.Empty, postData, -1);
        }

        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, string accessToken)
        {
            // An empty array makes GetWebResponse skip writing a request body, so no request
            // stream is opened.
            return Execute(url, contentType, method, accessToken, new byte[0], -1);
        }

        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="postData">POSTするデータ</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, string accessToken, byte[] postData)
        {
            // This calls the six-parameter GetWebResponse with -1, not the five-parameter one, so
            // this path also runs SetTLS12.
            using (WebResponse wb = GetWebResponse(url, contentType, method, accessToken, postData, -1))
            {
                // The body is decoded as UTF-8 regardless of the response charset. The using
                // blocks release the stream and the response even when reading throws.
                using (System.IO.Stream stream = wb.GetResponseStream())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    // 取得した結果の文字列を返す
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// サーバーにアクセスし、WebResponseを取得する
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="postData">POSTするデータ</param>
        /// <returns>WebResponse</returns>
        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData)
        {
            // Unlike the six-parameter overload, this one doesn't call SetTLS12 and always takes
            // its timeout from GetTimeout.
            System.Net.WebRequest req = System.Net.WebRequest.Create(url);
            long timeout = WebProxyUtility.GetTimeout();
            // The setting is in seconds, but WebRequest.Timeout is in milliseconds, so a
            // configured 30 becomes 30000.
            req.Timeout = ((int)timeout)*1000;
            var proxy = WebProxyUtility.GetWebProxy();
            // When no proxy is configured, the request keeps the default proxy that
            // WebRequest.Create assigned to it.
            if (proxy != null)
            {
                req.Proxy = proxy;
            }
            req.Method = method;
            req.ContentType = contentType;

            // The header value is the resource scheme string, one space, then the token; a null or
            // empty token sends no header.
            if (!string.IsNullOrEmpty(accessToken))
            {
                // アクセストークンが指定されていたらAuthorizationヘッダスに付与する。
                req.Headers.Add(Resources.JBossAuthorization, String.Format("{0} {1}", Resources.AuthorizationType_Bearer, accessToken));
            }

            try
            {
                // POSTデータがあったら付加する
                if (!postData.IsNullOrEmpty())
                {
                    // ContentLength has to be set before the request stream is opened. Closing the
                    // stream before GetResponse marks the body as complete.
                    req.ContentLength = postData.Length;
                    using (System.IO.Stream reqStream = req.GetRequestStream())
                    {
                        reqStream.Write(postData, 0, postData.Length);
                    }
                }

                // The caller owns the returned response and must dispose it to free the
                // connection.
                return req.GetResponse();
            }
            catch (WebException we)
            {
                // この例外が再度 'UI 'に投げられて、 通知するダイアログが表示されます。
                throw new CDWebException(we);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="postData">POSTするデータ</param>
        /// <param name="timeoutSec">タイムアウト時間（秒）</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, byte[] postData, int timeoutSec)
        {
            // An empty token means no Authorization header is sent.
            return Execute(url, contentType, method, string.Empty, postData, timeoutSec);
        }

        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="timeoutSec">タイムアウト時間（秒）</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, string accessToken, int timeoutSec)
        {
            // With an empty body the request goes out without ContentLength or a request stream.
            return Execute(url, contentType, method, accessToken, new byte[0], timeoutSec);
        }

        /// <summary>
        /// サーバにアクセスし、結果を文字列で返す
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="postData">POSTするデータ</param>
        /// <param name="timeoutSec">タイムアウト時間（秒）</param>
        /// <returns>取得した情報</returns>
        public string Execute(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            // Every string-returning path ends here. Reading the whole body in this domain means
            // only a string crosses the domain boundary, not the response object.
            using (WebResponse wb = GetWebResponse(url, contentType, method, accessToken, postData, timeoutSec))
            {
                using (System.IO.Stream stream = wb.GetResponseStream())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    // 取得した結果の文字列を返す
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// サーバーにアクセスし、WebResponseを取得する
        /// </summary>
        /// <param name="url">URI</param>
        /// <param name="contentType">HTTPアクセスのMIME</param>
        /// <param name="method">HTTPアクセスの種類</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="postData">POSTするデータ</param>
        /// <param name="timeoutSec">タイムアウト時間（秒）</param>
        /// <returns>WebResponse</returns>
        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            // Runs on every call, before the request object is created.
            WebProxyUtility.SetTLS12();
            System.Net.WebRequest req = System.Net.WebRequest.Create(url);
            // Only -1 selects the configured value; any other timeoutSec is used as given. So 5
            // gives 5000 ms, and -1 with a configured 60 gives 60000 ms. The millisecond product
            // is int arithmetic, so the second count must stay below about 2.1 million.
            long timeout = (timeoutSec != -1) ? timeoutSec : WebProxyUtility.GetTimeout();
            req.Timeout = ((int)timeout) * 1000;
            var proxy = WebProxyUtility.GetWebProxy();
            if (proxy != null)
            {
                req.Proxy = proxy;
            }
            req.Method = method;
            req.ContentType = contentType;

            if (!string.IsNullOrEmpty(accessToken))
            {
                // アクセストークンが指定されていたらAuthorizationヘッダスに付与する。
                req.Headers.Add(Resources.JBossAuthorization, String.Format("{0} {1}", Resources.AuthorizationType_Bearer, accessToken));
            }

            // Writing the body and GetResponse both sit inside the try. An upload failure is
            // therefore wrapped the same way as an HTTP error status, which the request reports by
            // throwing WebException.
            try
            {
                // POSTデータがあったら付加する
                if (!postData.IsNullOrEmpty())
                {
                    req.ContentLength = postData.Length;
                    using (System.IO.Stream reqStream = req.GetRequestStream())
                    {
                        reqStream.Write(postData, 0, postData.Length);
                    }
                }

                return req.GetResponse();
            }
            catch (WebException we)
            {
                // この例外が再度 'UI 'に投げられて、 通知するダイアログが表示されます。
                throw new CDWebException(we);
            }
            catch (Exception)
            {
                // Exceptions other than WebException propagate unchanged, with their original
                // stack.
                throw;
            }
        }

        /// <summary>
        /// リソースを解放します（何もしません）
        /// </summary>
        public void Dispose()
        {

        }


    }
}
