/*
 * Reads the upload status as text from a DTYD bridge created for each call and converts it to
 * ObtatoDriveUploadStatus.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class GetUploadStatus : IGetUploadStatus
  {
    public ObtatoDriveUploadStatus Execute()
    {
      try
      {
        using (var bridge = new ModuleLoader.DTYD.GetUploadStatus())
        {
          var value = bridge.Execute();
          int retval = 0;
          // The text "2" becomes status 2. Null, empty, non-numeric or out-of-int-range text falls
          // back to DEFAULT, and a number with no matching member is still cast as it stands.
          if (int.TryParse(value, out retval))
          {
            return (ObtatoDriveUploadStatus)retval;
          }
          else
          {
            return ObtatoDriveUploadStatus.DEFAULT;
          }
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        return ObtatoDriveUploadStatus.DEFAULT;
      }
    }
  }
}
