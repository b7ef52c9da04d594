/*
 * COM-visible contract for anything that can be unloaded on request.
 */
namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    [Guid("923c8ee9-49ea-4dd4-ac7d-cd633f06452a")]
    [ComVisible(true)]
    public interface IUnloadable
    {
        void Unload();
    }
}
