/*
 * Runs each HTTP call through a CallJbossCrossDomain created inside a private AppDomain, so the
 * request work lives in a domain that is unloaded when the caller disposes. The constructor builds
 * the domain and stores the proxy in the base field callJbossCrossDomain, which the inherited
 * Execute and GetWebResponse methods forward to. TeardownMember disposes the proxy and then
 * unloads the domain, in that order.
 */
using System;
using System.Reflection;
using System.Security.Policy;
using System.Threading;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class CallJBoss : CallJBossBase
    {
        #region メンバ
        /// <summary>
        /// 作業用ドメイン
        /// </summary>
        private AppDomain workerDomain = null;
        #endregion

        public CallJBoss()
        {
            // ドメインのセットアップ
            AppDomainSetup ads = new AppDomainSetup();
            // The worker loads this assembly, so it probes where the creating domain does (a runtime
            // may otherwise fall back to the process's first domain).
            ads.ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // 作業用ドメインを作る
            // セキュリティは、今のドメインから引き継ぐ
            Evidence ev = AppDomain.CurrentDomain.Evidence;
            // The GUID name keeps each instance's domain distinct, and the copied evidence gives
            // the worker the current domain's security evidence.
            this.workerDomain = AppDomain.CreateDomain(Guid.NewGuid().ToString(), ev, ads);
            // 作業用ドメイン上に別クラス(CallJbossCrossDomain)のインスタンス作成
            this.callJbossCrossDomain = this.workerDomain.CreateInstanceAndUnwrap(
                                    Assembly.GetExecutingAssembly().FullName
                                    , typeof(CallJbossCrossDomain).FullName, true, BindingFlags.Default
                                    , null, null, null, null) as ICallJBoss;
        }

        /// <summary>
        /// Reached only through Dispose(true), and at most once, since the base class skips it on
        /// repeat calls and in the finalizer. The proxy is disposed first because calls into an
        /// unloaded domain fail.
        /// </summary>
        protected override void TeardownMember()
        {
            this.callJbossCrossDomain.Dispose();
            this.callJbossCrossDomain = null;
            this.UnloadWorkerDomain();
        }

        private void UnloadWorkerDomain()
        {
            // 5回リトライする
            for (int i = 0; i < 5; ++i)
            {
                // Each of up to five attempts waits 100 ms first, so even a clean unload costs at
                // least 100 ms. Failures 1 to 4 retry; the fifth rethrows and leaves workerDomain
                // set.
                Thread.Sleep(100);
                try { AppDomain.Unload(this.workerDomain); }
                catch
                {
                    if (i < 4) { continue; }
                    else { throw; }
                }
                break;
            }
            this.workerDomain = null;
        }
    }
}
