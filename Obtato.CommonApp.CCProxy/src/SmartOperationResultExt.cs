/*
 * Converts the reply of either smart operation bridge into SmartOperationResult. It copies the
 * result fields, casts the numeric result type, and assigns SmartDataPathList, SmartDataPathNum
 * and the three flags directly.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("E9BAA1E3-72E7-4184-9361-2316C509CABA")]
  public static class SmartOperationResultExt
  {
    public static SmartOperationResult FromCrossDomain(this SmartOperationResultCrossDomain d)
    {
      return new SmartOperationResult()
      {
        Result = new ResultCommon()
        {
          ResultCode = d.ResultCode,
          ResultMessage = d.ResultMessage,
          ResultType = (ResultType)d.ResultType,
        },
        SmartDataPathList = d.SmartDataPathList,
        SmartDataPathNum = d.SmartDataPathNum,
        DSGuidError = d.DSGuidError,
        Rerun = d.Rerun,
        ChangeDSGuid = d.ChangeDSGuid,
      };
    }
  }
}
