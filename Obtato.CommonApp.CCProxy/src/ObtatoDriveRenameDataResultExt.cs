/*
 * Converts an ObtatoDriveRenameDataResultCrossDomain into ObtatoDriveRenameDataResult, copying the
 * code and message and casting the numeric result type to ResultType.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("3DFF0368-9738-4DD8-BAEE-5E03B01D8221")]
  public static class ObtatoDriveRenameDataResultExt
  {
    public static ObtatoDriveRenameDataResult FromCrossDomain(this ObtatoDriveRenameDataResultCrossDomain d)
    {
      return new ObtatoDriveRenameDataResult()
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
