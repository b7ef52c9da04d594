namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;

    using Obtato.Kaikei.Plugin.Contract;

    /// <summary>
    /// SaaS対応プラグインコントロールプロキシ。
    /// </summary>
    [ComVisible(false)]
    public class SaaSProxy : MarshalByRefObject, Proxy.ISaaSPlugin
    {
        /// <summary>
        /// 本物のプラグイン実装。
        /// </summary>
        private Lazy<ISaaS> _real;

        public SaaSProxy(Lazy<ISaaS> real)
        {
            this._real = real;
        }

        public void ExecLogin(int kaikeiIFVersion, ulong pIApplication)
        {
            ExceptionWrapper.Execute(() => this._real.Value.ExecLogin(kaikeiIFVersion, pIApplication));
        }

        public void ExecShiwakeImport(int kaikeiIFVersion, ulong pIApplication)
        {
            ExceptionWrapper.Execute(() => this._real.Value.ExecShiwakeImport(kaikeiIFVersion, pIApplication));
        }

        public void ExecKisyuzandakaImport(int kaikeiIFVersion, ulong pIApplication)
        {
            ExceptionWrapper.Execute(() => this._real.Value.ExecKisyuzandakaImport(kaikeiIFVersion, pIApplication));
        }
    }
}
