/*
 * Loader contract that lists plugin application files, hands out the loader and data-event
 * dispatchers, and selects groups of plugins such as eTax output and frame-window plugins.
 */
namespace Obtato.Kaikei.Plugin
{
    using System.Collections;
    using System.Runtime.InteropServices;

    using Obtato.Kaikei.Plugin.Proxy;

    [Guid("7b88414c-5c04-481a-95d5-f54897673686")]
    public interface IPluginLoader
    {
        IEnumerable GetPluginApplicationFiles();

        ILoaderDispatcher LoaderDispatcher
        {
            get;
        }

        IJigyoshoDataEventDispatcher JigyoshoDataEventDispatcher
        {
            get;
        }

        /// <summary>
        /// Both selectors filter plugins by the szXPath string.
        /// </summary>
        IEnumerable SelectEtaxOutputPlugins(string szXPath);
        IEnumerable SelectFrameWindowPlugins(string szXPath);
        void SetEtaxErrorLogFile(string szFilePath);
        IEnumerable GetTatsujinJrOutputPlugins();

        /// <summary>
        /// ロードされているSaaS対応プラグインたちを返す。
        /// </summary>
        IEnumerable GetSaaSPlugins();
    }
}
