/*
 * COM-visible factory that builds an IModule from the path of a module catalog file.
 */
namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("53db83d3-8a14-4c97-886f-b9a543494321")]
    [ComVisible(true)]
    public interface IModuleFactory
    {
        IModule LoadCatalogFile(string moduleCatalogFilePath);
    }
}
