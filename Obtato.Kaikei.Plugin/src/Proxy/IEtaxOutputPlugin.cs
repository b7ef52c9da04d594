namespace Obtato.Kaikei.Plugin.Proxy
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// eTaxデータ作成プラグインコントロールインターフェイスです。
    /// </summary>
    [Guid("1d910065-5351-4300-9904-c518e756fd9e")]
    public interface IEtaxOutputPlugin
    {
        /// <summary>
        /// eTaxデータを出力します。
        /// </summary>
        /// <param name="szFileName">出力先フォルダ。</param>
        bool EtaxOutput(string szFileName);

        /// <summary>
        /// プラグインが対象としている年度を取得します。
        /// </summary>
        int GetNendo();
    }
}
