/*
 * COM-visible set of modules that can be queried by name and year, listed when loaded, and
 * unloaded as a whole.
 */
namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("7D7077E2-9469-4589-B60E-CAA616BD46F5")]
    [ComVisible(true)]
    public interface IModuleCollection
    {
        IEnumerable Select(string name, int argNendo, NendoNotExist mode);

        IEnumerable LoadedModules
        {
            get;
        }

        void Unload();
    }
}
