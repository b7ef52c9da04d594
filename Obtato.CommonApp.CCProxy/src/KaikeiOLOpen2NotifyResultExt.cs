/*
 * Converts a KaikeiOLOpen2NotifyResultCrossDomain into KaikeiOLOpen2NotifyResult. It casts the
 * numeric result type to ResultType and copies the code and message, and a null d throws
 * NullReferenceException.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.OLDT;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("DA96633B-BD14-4CA4-A8D5-7E7424A56384")]
  public static class KaikeiOLOpen2NotifyResultExt
  {
    public static KaikeiOLOpen2NotifyResult FromCrossDomain(this KaikeiOLOpen2NotifyResultCrossDomain d)
    {
      return new KaikeiOLOpen2NotifyResult()
      {
        Result = new ResultCommon()
        {
          ResultType = (ResultType)d.ResultType,
          ResultCode = d.ResultCode,
          ResultMessage = d.ResultMessage,
        },
      };
    }
  }
}
