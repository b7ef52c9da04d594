namespace Obtato.Kaikei.Plugin.Proxy
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 達人JR出力プラグインコントロールインターフェイスです。
    /// </summary>
    [Guid("1d283497-a96b-4386-82e7-475a76a18cf0")]
    public interface ITatsujinJrOutputPlugin
    {
        /// <summary>
        /// 出力データに埋め込むオプションを追加する。
        /// </summary>
        /// <param name="key">
        /// 埋め込むオブションのKey
        /// </param>
        /// <param name="value">
        /// 追加する値。
        /// </param>
        void AddTzJrAppOption(string key, object value);

        /// <summary>
        /// DbRendo.mdb へ埋め込むデータを追加する。
        /// </summary>
        /// <param name="element">
        /// 埋め込むデータの要素名
        /// </param>
        /// <param name="value">
        /// 追加する値。
        /// </param>
        void AddRendoData(string element, object value);

        /// <summary>
        /// 達人JR用 XML データを作成する。
        /// </summary>
        /// <param name="dstPath">
        /// 変換後データ出力先のフォルダ。
        /// </param>
        string Output(string dstPath);

        /// <summary>
        /// プラグインが対象としている年度を取得する。
        /// </summary>
        int GetNendo();
    }
}
