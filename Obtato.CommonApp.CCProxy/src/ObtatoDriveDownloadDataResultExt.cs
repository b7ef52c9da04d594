/*
 * Converts an ObtatoDriveDownloadDataResultCrossDomain into ObtatoDriveDownloadDataResult, copying
 * the code and message and casting the numeric result type to ResultType. The class is hidden from
 * COM.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public static class ObtatoDriveDownloadDataResultExt
  {
    public static ObtatoDriveDownloadDataResult FromCrossDomain(this ObtatoDriveDownloadDataResultCrossDomain d)
    {
      return new ObtatoDriveDownloadDataResult()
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
