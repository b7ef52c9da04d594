namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// eTaxデータ作成完了時のイベントのデリゲートです。
    /// </summary>
    public delegate void EtaxOutputCompletedDelegate(bool succeeded);

    /// <summary>
    /// eTaxデータ作成で使用される COM の Connection Point 用インターフェースです。
    /// </summary>
    [Guid("77419f24-e80d-488d-bff0-aa81b27f3509")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface EtaxOutputEvents
    {
        /// <summary>
        /// The DispId is what COM clients bind to, so changing it breaks existing event sinks.
        /// </summary>
        [DispId(1)]
        void EtaxOutputCompleted(bool succeeded);
    }
}
