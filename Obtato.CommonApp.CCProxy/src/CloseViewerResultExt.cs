/*
 * Converts a CloseViewerResultCrossDomain into the CloseViewerResult that CloseViewer.Execute
 * returns. It copies the code and message and casts the numeric result type to ResultType, and a
 * null d throws NullReferenceException.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("B797A214-BA5C-464E-AE3E-D537D679B1B7")]
  public static class CloseViewerResultExt
  {
    public static CloseViewerResult FromCrossDomain(this CloseViewerResultCrossDomain d)
    {
      return new CloseViewerResult()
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
