/*
 * Shows vouchers for jigyoshoToken through a DTVouchers bridge created and disposed for each call,
 * and converts the reply with ShowVouchersWithAuthResultExt.FromCrossDomain.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTVouchers;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("9ED3E646-BE26-474E-ACB3-3F22A26716C6")]
  public class ShowVouchersWithAuth : IShowVouchersWithAuth
  {
    public ShowVouchersWithAuthResult Execute(IntPtr parent, Guid jigyoshoToken)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTVouchers.ShowVouchersWithAuth())
        {
          return bridge.Execute(parent, jigyoshoToken).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and turned into an Error result holding only the message, so COM
        // callers receive a result object instead of an exception.
        Logger.WriteError(ex);
        return new ShowVouchersWithAuthResult()
        {
          Result = new ResultCommon()
          {
            ResultType = ResultType.Error,
            ResultMessage = ex.Message,
          },
        };
      }
    }
  }
}
