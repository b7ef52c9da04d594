/*
 * Shows web help for a product executable and a help ID through a ModuleLoader.Common bridge that
 * returns nothing. Success is therefore reported unless the call throws.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("EF8942FB-8F86-4E3B-9E43-4BECC0BCDA50")]
  public class ShowWebHelp : IShowWebHelp
  {
    public WebHelpShowResult Execute(IntPtr parent, string productExeFullPath, int helpID)
    {
      var result = new ResultCommon()
      {
        ResultType = ResultType.Success,
      };
      try
      {
        using (var bridge = new ModuleLoader.Common.ShowWebHelp())
        {
          bridge.Execute(parent, productExeFullPath, helpID);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        // A failure replaces the prepared Success result with an Error carrying the exception
        // message, and either way the result is wrapped in WebHelpShowResult.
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
