/*
 * Carries the outcome of a failed HTTP call: the transfer status, the HTTP status code when one
 * came back, and the response body text. It is built from a WebException in CallJbossCrossDomain.
 * It is serializable, so it can be rethrown across the AppDomain boundary that CallJBoss puts
 * between callers and the request code. GetObjectData and the protected constructor must agree on
 * the three entry names.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Text;


namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// CallJbossで使うWebExceptionです。
    /// </summary>
    [Serializable]
    public class CDWebException : Exception
    {
        public CDWebException()
            : base()
        {
        }

        public CDWebException(string message)
            : base(message)
        {
        }

        public CDWebException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Runs when an instance is deserialized, such as after crossing back from a worker domain.
        /// Each field is read in its own try, so one missing or unreadable entry doesn't stop the
        /// others from loading.
        /// </summary>
        protected CDWebException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // A missing Status entry becomes UnknownError, while a missing status code or body
                // becomes null.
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
        /// These names must match the ones read in the deserialization constructor; renaming one
        /// side silently drops that field to its fallback value.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Status", this.Status);
            info.AddValue("StatusCode", this.StatusCode);
            info.AddValue("ResponseBody", this.ResponseBody);
        }

        /// <summary>
        /// このクラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="status">WebExceptionのStatus</param>
        /// <param name="statusCode">Statusに応じたHTTPのStatusCode</param>
        /// <param name="responseBody">Responseの本文</param>
        public CDWebException(WebExceptionStatus status, HttpStatusCode? statusCode, string responseBody)
        {
            // No message is passed to the base constructor, so Message keeps the default Exception
            // text.
            this.Status = status;
            this.StatusCode = statusCode;
            this.ResponseBody = responseBody;
        }

        /// <summary>
        /// このクラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="we">HttpWebClientのWebException</param>
        public CDWebException(WebException we)
            : base(we.Message,we)
        {
            // Status is copied whether or not a response came back; StatusCode and ResponseBody
            // stay null for failures where no response exists.
            this.Status = we.Status;
            this.StatusCode = null;
            this.ResponseBody = null;

            if (we.Response != null)
            {
                // HTTPエラー時は、ステータスコードとレスポンスを取得する
                this.StatusCode = ((HttpWebResponse)we.Response).StatusCode;

                // The body is decoded as UTF-8 whatever charset the server declared. It is read
                // now so the text travels with the exception, which can be serialized while the
                // stream cannot.
                using (Stream stream = we.Response.GetResponseStream())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    // 取得した結果の文字列を返す
                    this.ResponseBody = sr.ReadToEnd();
                    return;
                }
            }
        }

        /// <summary>
        /// Status
        /// </summary>
        public WebExceptionStatus Status { get; private set; }

        /// <summary>
        /// StatusCode
        /// </summary>
        public HttpStatusCode? StatusCode { get; private set; }

        /// <summary>
        /// 典型的には、要求が失敗する原因となった障害のあるサーバーからの応答本文。
        /// </summary>
        public string ResponseBody { get; private set; }

    }
}
