using System;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// SaaS連携
    /// </summary>
    public interface ISaaS
    {
        /// <summary>
        /// ログイン処理を実行
        /// </summary>
        void ExecLogin(int kaikeiIFVersion, UInt64 pIApplication);

        /// <summary>
        /// 仕訳データの取り込みを実行
        /// </summary>
        void ExecShiwakeImport(int kaikeiIFVersion, UInt64 pIApplication);

        /// <summary>
        /// 期首残高データの取り込みを実行
        /// </summary>
        void ExecKisyuzandakaImport(int kaikeiIFVersion, UInt64 pIApplication);
    }
}
