/*
 * Returns the upload folder path from a DTYD bridge created for each call. The class is hidden
 * from COM, and any exception is logged and yields null.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class GetUploadFolderPath : IGetUploadFolderPath
  {
    public string Execute()
    {
      try
      {
        using (var bridge = new ModuleLoader.DTYD.GetUploadFolderPath())
        {
          return bridge.Execute();
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        return null;
      }
    }
  }
}
