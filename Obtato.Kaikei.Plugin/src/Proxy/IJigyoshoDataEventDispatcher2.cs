namespace Obtato.Kaikei.Plugin.Proxy
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 次年度繰越操作を行った際の各種イベントを配信するインターフェイスです。
    /// </summary>
    [Guid("DAF43A6A-222B-4F92-AA94-38D8D7310A29")]
    public interface IJigyoshoDataEventDispatcher2 : IJigyoshoDataEventDispatcher
    {
        /// <summary>
        /// 次年度繰越操作を開始する直前に発行されます。
        /// </summary>
        void OnKurikoshiBegin();

        /// <summary>
        /// 次年度繰越操作を終了した直後に発行されます。
        /// </summary>
        void OnKurikoshiEnd();
    }
}
