/*
 * Gives COM callers the access token and the login state. Each method creates its own
 * ModuleLoader.Common.LoginExternal bridge and disposes it afterwards, so the two calls share no
 * state.
 */
using System;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [System.Runtime.InteropServices.ComVisible(true)]
  [System.Runtime.InteropServices.Guid("DD168BAD-BDBF-4820-9AC7-7634A446BEA6")]
  public class LoginExternal : ILoginExternal
  {
    public string GetAccessToken(IntPtr parent)
    {
      try
      {
        using (ModuleLoader.Common.ILoginExternal bridge = new ModuleLoader.Common.LoginExternal())
        {
          return bridge.GetAccessToken(parent);
        }
      }
      catch (Exception ex)
      {
        // A failure is logged and reported as an empty token instead of being thrown.
        Logger.WriteError(ex);
        return String.Empty;
      }
    }

    public bool IsLoggedIn()
    {
      try
      {
        using (ModuleLoader.Common.ILoginExternal bridge = new ModuleLoader.Common.LoginExternal())
        {
          return bridge.IsLoggedIn();
        }
      }
      catch (Exception ex)
      {
        // On failure the user is reported as not logged in.
        Logger.WriteError(ex);
        return false;
      }
    }
  }
}
