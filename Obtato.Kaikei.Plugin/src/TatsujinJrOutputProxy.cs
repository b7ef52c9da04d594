namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.ComponentModel.Composition;
    using System.Runtime.InteropServices;

    using Obtato.Kaikei.Plugin.Contract;

    /// <summary>
    /// 達人JR出力プラグインコントロールプロキシ。 
    /// </summary>
    [ComVisible(false)]
    public class TatsujinJrOutputProxy : MarshalByRefObject, Proxy.ITatsujinJrOutputPlugin
    {
        /// <summary>
        /// 本物のプラグイン実装。
        /// </summary>
        [Import(AllowDefault = true, RequiredCreationPolicy = CreationPolicy.Shared)]
        private Lazy<Contract.ITatsujinJrOutput> _real;

        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="real">本物のプラグイン実装。</param>
        public TatsujinJrOutputProxy(Lazy<Contract.ITatsujinJrOutput> real)
        {
            // The Lazy is stored unevaluated, so the real exporter is only created on the first
            // forwarded call.
            this._real = real;
        }

        /// <summary>
        /// 出力データに埋め込むオプションを追加する。
        /// </summary>
        /// <param name="key">
        /// 埋め込むオブションのKey
        /// </param>
        /// <param name="value">
        /// 追加する値。
        /// </param>
        public void AddTzJrAppOption(string key, object value)
        {
            // Every forwarded call goes through ExceptionWrapper so errors from the real exporter
            // are handled in one shared place.
            ExceptionWrapper.Execute(() => this._real.Value.AddTzJrAppOption(key, value));
        }

        /// <summary>
        /// DbRendo.mdb へ埋め込むデータを追加する。
        /// </summary>
        /// <param name="element">
        /// 埋め込むデータの要素名
        /// </param>
        /// <param name="value">
        /// 追加する値。
        /// </param>
        public void AddRendoData(string element, object value)
        {
            ExceptionWrapper.Execute(() => this._real.Value.AddRendoData(element, value));
        }

        /// <summary>
        /// 達人JR用 XML データを作成する。
        /// </summary>
        /// <param name="dstPath">
        /// 変換後データ出力先のフォルダ。
        /// </param>
        public string Output(string dstPath)
        {
            // The folder path is passed through unchanged and the real exporter's returned string
            // is returned as is.
            return ExceptionWrapper.Execute(() => this._real.Value.Output(dstPath));
        }

        /// <summary>
        /// プラグインが対象としている年度を取得する。
        /// </summary>
        public int GetNendo()
        {
            // Callers cannot get the fiscal year through this proxy; this always throws, even
            // though the contract declares it.
            throw new NotSupportedException();
        }
    }
}
