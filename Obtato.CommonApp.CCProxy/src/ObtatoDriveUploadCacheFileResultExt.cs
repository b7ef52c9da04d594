/*
 * Converts an ObtatoDriveUploadCacheFileResultCrossDomain into ObtatoDriveUploadCacheFileResult,
 * copying the code and message and casting the numeric result type to ResultType.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("F9376D26-1E9E-44B2-9E64-50FDE86D2EE0")]
  public static class ObtatoDriveUploadCacheFileResultExt
  {
    public static ObtatoDriveUploadCacheFileResult FromCrossDomain(this ObtatoDriveUploadCacheFileResultCrossDomain d)
    {
      return new ObtatoDriveUploadCacheFileResult()
      {
        Result = new ResultCommon()
        {
          ResultCode = d.ResultCode,
          ResultMessage = d.ResultMessage,
          ResultType = (ResultType)d.ResultType,
        },
      };
    }
  }
}
