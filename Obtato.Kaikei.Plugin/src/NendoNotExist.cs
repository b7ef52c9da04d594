/*
 * COM-visible choice between Exact and Newest, passed to IModuleCollection.Select as its mode.
 */
namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    [Guid("3B458DE8-74D6-4850-ABDD-74AA3EA0BA0E")]
    [ComVisible(true)]
    public enum NendoNotExist
    {
        Exact, Newest
    }
}
