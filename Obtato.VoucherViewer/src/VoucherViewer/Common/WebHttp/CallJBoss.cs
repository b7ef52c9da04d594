/*
 * Sends HTTP calls through a CallJbossCrossDomain object that lives in a separate AppDomain,
 * created for each instance. The constructor builds that domain and obtains a remoting proxy to
 * the worker object. Every Execute and GetWebResponse overload only forwards to the proxy,
 * supplying an empty access token, an empty body or a timeout of -1 where its own signature lacks
 * one. Dispose has to be called to unload the worker domain: it disposes the proxy first and then
 * unloads the domain with a few retries, while the finalizer path skips this teardown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Security.Policy;
using System.Security.Permissions;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.VoucherViewer.Properties;

namespace Obtato.VoucherViewer.Common.WebHttp
{
    /// <summary>
    /// JBossコールの実装クラス
    /// </summary>
    public class CallJBoss : ICallJBoss, IDisposable
    {
        /// <summary>
        /// SMARTとの通信用 WebProxyUtility.GetTimeoutSmartAPIで取得できるタイムアウト値
        /// </summary>
        public static readonly int SmartTimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        /// <summary>
        /// ビューア内自動判定用のタイムアウト値
        /// </summary>
        public static readonly int ViwerTimeoutSec = 180;

        /// <summary>
        /// ドメイン越えの処理の実体
        /// </summary>
        protected ICallJBoss callJbossCrossDomain;

        /// <summary>
        /// ワーカドメイン
        /// </summary>
        private AppDomain workerDomain;

        /// <summary>
        /// Disposeメソッドが呼び出された後に True
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public CallJBoss() 
        {
            var domainSetup = new AppDomainSetup();
            // The worker domain is given the same evidence as the current domain.
            var evics = AppDomain.CurrentDomain.Evidence;
            // A new GUID names each domain, so two CallJBoss instances do not collide on a worker
            // domain.
            this.workerDomain = AppDomain.CreateDomain(
                Guid.NewGuid().ToString(),
                evics,
                domainSetup);
            // CreateInstanceAndUnwrap loads this assembly into the worker domain and runs the
            // parameterless constructor there. Because the type derives from MarshalByRefObject,
            // the result is a proxy, so every call crosses the domain boundary with its arguments
            // and results marshalled.
            this.callJbossCrossDomain =
                this.workerDomain.CreateInstanceAndUnwrap(
                    Assembly.GetExecutingAssembly().FullName,
                    typeof(CallJbossCrossDomain).FullName,
                    true,
                    BindingFlags.Default,
                    null,
                    System.Array.Empty<object>(),
                    null,
                    System.Array.Empty<object>()) as ICallJBoss;
        }

        public string Execute( string url, string contentType, string method, byte[] postData)
        {
            // string.Empty makes the worker skip the Authorization header, and -1 selects
            // WebProxyUtility.GetTimeout() as the timeout.
            return this.callJbossCrossDomain.Execute( url, contentType, method, string.Empty, postData, -1);
        }

        public string Execute(string url, string contentType, string method, string accessToken)
        {
            return this.callJbossCrossDomain.Execute(url, contentType, method, accessToken, new byte[] { }, -1);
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
            return this.callJbossCrossDomain.Execute(url, contentType, method, accessToken, postData, -1);
        }

        /// <summary>
        /// 呼出方法およびResponseTextの取出の実体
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
            return this.callJbossCrossDomain.GetWebResponse(url, contentType, method, accessToken, postData, -1);
        }

        /// <summary>
        /// timeoutSec is in seconds, and -1 selects the default timeout; the header entries are
        /// added to the request by the worker.
        /// </summary>
        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, Dictionary<string, string> header , byte[] postData, int timeoutSec)
        {
            // The cast to the concrete class reaches the overload that takes extra headers; it
            // works on the proxy because the proxy stands for a CallJbossCrossDomain.
            return (this.callJbossCrossDomain as CallJbossCrossDomain).GetWebResponse(url, contentType, method, accessToken, header, postData, timeoutSec);
        }

        public string Execute(string url, string contentType, string method, byte[] postData, int timeoutSec)
        {
            return this.callJbossCrossDomain.Execute(url, contentType, method, string.Empty, postData, timeoutSec);
        }

        public string Execute(string url, string contentType, string method, string accessToken, int timeoutSec)
        {
            return this.callJbossCrossDomain.Execute(url, contentType, method, accessToken, new byte[] { }, timeoutSec);
        }

        public string Execute(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            return this.callJbossCrossDomain.Execute(url, contentType, method, accessToken, postData, timeoutSec);
        }

        public WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec)
        {
            return this.callJbossCrossDomain.GetWebResponse(url, contentType, method, accessToken, postData, timeoutSec);
        }

        /// <summary>
        /// オブジェクトによって保持されているすべてのアンマネージ リソースを解放し、通常は ガベージ コレクションに含めます。 
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // ガベージ コレクタによるオブジェクトの Finalize メソッドの呼出しを抑制する
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトによって保持されているアンマネージ リソースを解放し、必要に応じてマネージ リソースも解放します。
        /// </summary>
        /// <param name="disposing">メソッドの呼出しが Dispose メソッドによるものの場合は True 。 Finalize メソッドによるものの場合は False </param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose returns here, so the domain is not unloaded twice.
            if (this.isDisposed) return;

            // When called from the finalizer, disposing is false and nothing is torn down, so the
            // worker domain stays loaded.
            if (disposing) TeardownMember();

            this.isDisposed = true;
        }

        /// <summary>
        /// Dipose時に破棄する子メンバ処理
        /// </summary>
        protected virtual void TeardownMember()
        {
            ((IDisposable)this.callJbossCrossDomain).Dispose();
            // Cleared before the unload, so any later call fails with NullReferenceException
            // instead of reaching an unloaded domain.
            this.callJbossCrossDomain = null;
            this.UnloadWorkerDomain();
        }

        /// <summary>
        /// ワーカドメインの解放
        /// </summary>
        private void UnloadWorkerDomain()
        {
            // Makes at most five attempts, each after a 100 ms pause. If every attempt fails,
            // about 500 ms is spent sleeping before the fifth failure is thrown.
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(100);
                try
                {
                    AppDomain.Unload(this.workerDomain);
                }
                catch
                {
                    // Failures with i from 0 to 3 retry; only the failure at i == 4 leaves the
                    // loop by throwing.
                    if (i < 4)
                    {
                        continue;
                    }

                    // The bare throw keeps the original exception and its stack. workerDomain
                    // stays set in this case, because the assignment after the loop is skipped.
                    throw;
                }

                break;
            }

            // Reached only after a successful unload.
            this.workerDomain = null;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CallJBoss()
        {
            this.Dispose(false);
        }
    }
}
