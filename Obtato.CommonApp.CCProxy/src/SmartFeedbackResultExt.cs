/*
 * Converts the DTSmart feedback reply into the SmartFeedbackResult that SmartFeedback.Execute
 * returns, copying the code and message and casting the numeric result type.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("30844DE7-0DB4-4659-8F98-9724634E93D3")]
  public static class SmartFeedbackResultExt
  {
    public static SmartFeedbackResult FromCrossDomain(this SmartFeedbackResultCrossDomain d)
    {
      return new SmartFeedbackResult()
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
