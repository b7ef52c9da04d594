/*
 * Sends a message and the upload status, as its integer value, to a DTYD bridge created for each
 * call. Failures are logged and swallowed, and the caller gets no signal of them.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class SetExceptionData : ISetExceptionData
  {
    public void Execute(string message, ObtatoDriveUploadStatus status)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTYD.SetExceptionData())
        {
          bridge.Execute(message, (int)status);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
      }
    }
  }
}
