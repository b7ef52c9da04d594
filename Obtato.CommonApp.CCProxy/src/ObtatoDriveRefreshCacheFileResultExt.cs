/*
 * Converts an ObtatoDriveRefreshCacheFileResultCrossDomain into ObtatoDriveRefreshCacheFileResult.
 * It copies the code, message and DataPath and casts the numeric result type to ResultType.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("9C9A632B-E293-4CF3-B733-F3E065278CCE")]
  public static class ObtatoDriveRefreshCacheFileResultExt
  {
    public static ObtatoDriveRefreshCacheFileResult FromCrossDomain(this ObtatoDriveRefreshCacheFileResultCrossDomain d)
    {
      return new ObtatoDriveRefreshCacheFileResult()
      {
         Result = new ResultCommon()
         {
            ResultCode = d.ResultCode,
            ResultMessage = d.ResultMessage,
            ResultType = (ResultType)d.ResultType,
         },
         DataPath = d.DataPath,
      };
    }
  }
}
