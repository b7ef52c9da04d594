/*
 * Lifecycle calls into plugins: a preload step, a load step that gets the main window handle, and
 * an unload step.
 */
namespace Obtato.Kaikei.Plugin.Proxy
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// プラグインローダーの初期化、アンロードイベント
    /// プラグインが使用する。
    /// </summary>
    [Guid("E4284734-E865-4148-A7A3-F3A7671E13FC")]
    public interface ILoaderDispatcher
    {
        void OnLoad(IntPtr hwndMainWnd);
        void PreLoad();
        void OnUnload();
    }
}
