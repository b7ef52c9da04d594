namespace Obtato.Kaikei.Plugin.Proxy
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// SaaS対応プラグインインターフェース
    /// </summary>
    [Guid("A34CC9A7-5EBD-41e1-8175-43F7EF8AF78B")]
    public interface ISaaSPlugin
    {
        /// <summary>
        /// ログイン処理
        /// </summary>
        /// <param name="kaikeiIFVersion">会計IFの対応バージョン</param>
        /// <param name="pIApplication">会計のIApplicationポインタ</param>
        void ExecLogin(int kaikeiIFVersion, ulong pIApplication);

        /// <summary>
        /// 仕訳データ取り込み処理
        /// </summary>
        /// <param name="kaikeiIFVersion">会計IFの対応バージョン</param>
        /// <param name="pIApplication">会計のIApplicationポインタ</param>
        void ExecShiwakeImport(int kaikeiIFVersion, ulong pIApplication);

        /// <summary>
        /// 期首残高取り込み処理
        /// </summary>
        /// <param name="kaikeiIFVersion">会計IFの対応バージョン</param>
        /// <param name="pIApplication">会計のIApplicationポインタ</param>
        void ExecKisyuzandakaImport(int kaikeiIFVersion, ulong pIApplication);
    }
}
