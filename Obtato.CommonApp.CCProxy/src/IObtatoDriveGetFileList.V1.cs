/*
 * Lists drive files for rootId and fileId through a DTYD bridge created for each call, passing
 * targetNameForward, which defaults to empty, and converts the nested reply with FromCrossDomain.
 */
using Obtato.CommonApp.CCProxy.Utils;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class ObtatoDriveGetFileList : IObtatoDriveGetFileList
  {
    public ObtatoDriveGetFileListResult Execute(long rootId, long fileId, string targetNameForward = "")
    {
      try
      {
        using (var bridge = new ModuleLoader.DTYD.ObtatoDriveGetFileList())
        {
          return bridge.Execute(rootId, fileId, targetNameForward).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // The error result carries an empty Files array rather than null, so callers can enumerate
        // it without a null check.
        Logger.WriteError(ex);
        return new ObtatoDriveGetFileListResult()
        {
          Result = new ResultCommon()
          {
            ResultType = ResultType.Error,
            ResultMessage = ex.Message,
          },
          Files = Enumerable.Empty<ObtatoDriveFileInfoResult>().ToArray(),
        };
      }
    }
  }
}
