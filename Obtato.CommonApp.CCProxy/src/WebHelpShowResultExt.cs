/*
 * Converts a WebHelpShowResultCrossDomain into WebHelpShowResult, copying the code and message and
 * casting the numeric result type to ResultType.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("90491917-35AA-4CBE-A6AB-B559C80D6B64")]
  public static class WebHelpShowResultExt
  {
    public static WebHelpShowResult FromCrossDomain(this WebHelpShowResultCrossDomain d)
    {
      return new WebHelpShowResult()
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
