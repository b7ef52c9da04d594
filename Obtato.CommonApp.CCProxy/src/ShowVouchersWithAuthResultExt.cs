/*
 * Converts the DTVouchers reply into the ShowVouchersWithAuthResult that
 * ShowVouchersWithAuth.Execute returns, copying the code and message and casting the numeric
 * result type.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTVouchers;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("766E73C3-1F89-44F1-BC8F-3492080DA764")]
  public static class ShowVouchersWithAuthResultExt
  {
    public static ShowVouchersWithAuthResult FromCrossDomain(this ShowVouchersWithAuthResultCrossDomain d)
    {
      return new ShowVouchersWithAuthResult()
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
