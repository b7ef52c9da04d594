/*
 * Exposes Setup and Teardown to COM by forwarding each call to one inner
 * ModuleLoader.Common.CCProxySetup, created in the constructor, so both calls act on the same
 * object.
 */
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("4F8B8C44-2CB3-40B3-ABE2-17178424E1ED")]
  public class CCProxySetup : ICCProxySetup
  {
    [ComVisible(false)]
    Obtato.CommonApp.CCProxy.ModuleLoader.Common.ICCProxySetup instance;

    public CCProxySetup()
    {
      instance = new Obtato.CommonApp.CCProxy.ModuleLoader.Common.CCProxySetup();
    }

    public void Setup()
    {
      instance.Setup();
    }

    public void Teardown()
    {
      instance.Teardown();
    }
  }
}
