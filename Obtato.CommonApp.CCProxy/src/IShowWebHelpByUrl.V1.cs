/*
 * Opens web help at the given url through a ModuleLoader.Common bridge that returns nothing, so
 * the result is Success unless the bridge throws.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("F8CB8021-B5F4-4400-A606-C2BDE3E4DBFE")]
  public class ShowWebHelpByUrl : IShowWebHelpByUrl
  {
    public WebHelpShowResult Execute(IntPtr parent, string url)
    {
      var result = new ResultCommon()
      {
         ResultType = ResultType.Success,
      };
      try
      {
        using (var bridge = new ModuleLoader.Common.ShowWebHelpByUrl())
        {
          bridge.Execute(parent, url);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        // On failure, an Error result with the exception message replaces the prepared Success
        // result, and it is wrapped in WebHelpShowResult below.
        result = new ResultCommon()
        {
          ResultType = ResultType.Error,
          ResultMessage = ex.Message,
        };
      }
      return new WebHelpShowResult()
      {
        Result = result,
      };
    }
  }
}
