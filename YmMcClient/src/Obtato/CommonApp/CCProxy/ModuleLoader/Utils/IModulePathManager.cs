/*
 * Exposes config file paths and folders for two modules, plus the startup folder.
 */
namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    internal interface IModulePathManager
    {
        string YDConfigPath { get; }
        string YDFolder { get; }
        string CCConfigPath { get; }
        string CCFolder { get; }

        string YmStartupFolder { get; }
    }
}
