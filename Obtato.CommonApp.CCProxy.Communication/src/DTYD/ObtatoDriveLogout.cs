/*
 * Logs out of the drive server only when AppModel.Singleton reports a drive login; any exception
 * is rethrown unchanged.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
  public class ObtatoDriveLogout
  {
    public void Execute()
    {
      try
      {
        if (AppModel.Singleton.IsYDLogin)
          ObtatoDriveServerApi.Logout();
      }
      catch (Exception)
      {
        throw;
      }
    }
  }
}
