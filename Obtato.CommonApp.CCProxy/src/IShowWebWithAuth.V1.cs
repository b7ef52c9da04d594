/*
 * Shows a web page with authentication through a ModuleLoader.Common bridge, passing url and
 * showWaiting unchanged. The bridge returns nothing, so success means only that no exception was
 * thrown.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("1862C062-2E5E-4B6E-94E4-F8146E7AA76E")]
  public class ShowWebWithAuth : IShowWebWithAuth
  {
    public ShowWebWithAuthResult Execute(IntPtr parent, string url, bool showWaiting)
    {
      var result = new ResultCommon()
      {
         ResultType = ResultType.Success,
      };
      try
      {
        using (var bridge = new ModuleLoader.Common.ShowWebWithAuth())
        {
          bridge.Execute(parent, url, showWaiting);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        // On failure, an Error result with the exception message replaces the Success result, and
        // it is wrapped in ShowWebWithAuthResult below.
        result = new ResultCommon()
        {
          ResultType = ResultType.Error,
          ResultMessage = ex.Message,
        };
      }
      return new ShowWebWithAuthResult()
      {
        Result = result,
      };
    }
  }
}
