/*
 * COM-visible module contract that combines naming, ordering, disposal and unloading with access
 * to the module's loader and host AppDomain.
 */
namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("9116DD4E-87F7-4E3F-A13D-38A9F8E6DE57")]
    [ComVisible(true)]
    public interface IModule : IModuleName, IComparable<IModuleName>, IDisposable, IUnloadable
    {
        IPluginLoader PluginLoader
        {
            get;
        }

        bool IsLoaded { get; }

        /// <summary>
        /// Excluded from the COM view, unlike the rest of the interface.
        /// </summary>
        [ComVisible(false)]
        AppDomain AppDomain { get; }

        int CompliantKaikeiVersion { get; }

        event EventHandler Disposed;
    }
}
