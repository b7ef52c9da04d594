/*
 * Defines the unload-completion callback in two forms, a delegate for .NET listeners and an
 * IDispatch connection-point interface for COM listeners, and both receive the unloaded module's
 * name.
 */
namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Matches the signature of OnUnloadCompleted.
    /// </summary>
    public delegate void OnUnloadCompletedDelegate(string unloadedModuleName);

    /// <summary>
    /// <see cref="ILoaderDispatcher"/>インターフェイスのアンロード完了時のイベントを受け取るためのインターフェイスです。
    /// </summary>
    [Guid("e6a9773a-ead7-47fd-a932-466ee57e3e44")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface LoaderDispatcherEvents
    {
        /// <summary>
        /// モジュールのアンロードが完了したことを受け取ります。
        /// </summary>
        /// <param name="unloadedModuleFullName">アンロードしたモジュールのモジュール名。</param>
        [DispId(3)]
        void OnUnloadCompleted(string unloadedModuleFullName);
    }
}
