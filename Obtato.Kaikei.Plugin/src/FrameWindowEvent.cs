namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 強制閉鎖完了時のイベントのデリゲートです。
    /// </summary>
    public delegate void ForceCloseCompletedEventHandler();

    /// <summary>
    /// FrameWindowPlugin で使用される COM の Connection Point 用インターフェースです。
    /// </summary>
    [Guid("AAC100EE-D6B7-4903-858F-3C57981CED09")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FrameWindowEvents
    {
        /// <summary>
        /// DispIds 1 and 2 are part of the COM event contract and must stay fixed for existing
        /// sinks.
        /// </summary>
        [DispId(1)]
        void NotifyShowScreen();

        [DispId(2)]
        void ForceCloseCompleted();
    }
}
