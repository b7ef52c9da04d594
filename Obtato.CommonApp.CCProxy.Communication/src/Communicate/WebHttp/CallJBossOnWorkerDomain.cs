/*
 * Counterpart of CallJBoss that creates CallJbossCrossDomain in the current domain; teardown only
 * disposes it, with no domain to unload.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class CallJBossOnWorkerDomain : CallJBossBase
    {
        public CallJBossOnWorkerDomain()
        {
            this.callJbossCrossDomain = new CallJbossCrossDomain();
        }

        protected override void TeardownMember()
        {
            this.callJbossCrossDomain.Dispose();
            this.callJbossCrossDomain = null;
        }
    }
}
