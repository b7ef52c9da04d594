using System;
using System.Net;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// All overloads forward to callJbossCrossDomain, which subclasses must set in their
    /// constructors; using the object after Dispose hits a null field.
    /// </summary>
    public abstract class CallJBossBase : ICallJBoss
    {
        #region メンバ
        /// <summary>
        /// Jbossアクセスをするクラス
        /// </summary>
        protected ICallJBoss callJbossCrossDomain;
        #endregion

        #region Dispose
        /// <summary>
        /// Dispose済みかどうか
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Standard dispose pattern: the finalizer is suppressed once managed teardown has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls are ignored, so the members are torn down at most once.
            if (this.isDisposed)
            {
                return; // Dispose済みなら何もしない
            }
            // TeardownMember runs only on explicit Dispose; from the finalizer other objects may
            // already be finalised, so the worker domain is not unloaded there.
            if (disposing)
            {
                this.TeardownMember();
            }
            // Disposed
            this.isDisposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called; it only marks the object disposed.
        /// </summary>
        ~CallJBossBase()
        {
            this.Dispose(false);
        }

        protected abstract void TeardownMember();
        #endregion

        #region public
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
            // -1 means use the timeout from WebProxyUtility.GetTimeout; string.Empty means no
            // Authorization header.
            return callJbossCrossDomain.Execute(url, contentType, method, string.Empty, postData, -1);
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
            // An empty body array leads the callee to skip writing a request body.
            return callJbossCrossDomain.Execute(url, contentType, method, accessToken, new byte[0], -1);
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
            return callJbossCrossDomain.Execute(url, contentType, method, accessToken, postData, -1);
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
            return callJbossCrossDomain.GetWebResponse(url, contentType, method, accessToken, postData, -1);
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
            return callJbossCrossDomain.Execute(url, contentType, method, string.Empty, postData, timeoutSec);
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
            return callJbossCrossDomain.Execute(url, contentType, method, accessToken, new byte[0], timeoutSec);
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
            return callJbossCrossDomain.Execute(url, contentType, method, accessToken, postData, timeoutSec);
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
            return callJbossCrossDomain.GetWebResponse(url, contentType, method, accessToken, postData, timeoutSec);
        }
        #endregion
    }
}
