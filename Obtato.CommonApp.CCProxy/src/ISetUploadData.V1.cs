/*
 * Passes the parent handle, the cache folder path and the upload status, as an integer, to a DTYD
 * bridge created for each call. Any exception is only logged, never reported to the caller.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class SetUploadData : ISetUploadData
  {
    public void Execute(IntPtr parent, string cacheFolderPath, ObtatoDriveUploadStatus status)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTYD.SetUploadData())
        {
          bridge.Execute(parent, cacheFolderPath, (int)status);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
      }
    }
  }
}
