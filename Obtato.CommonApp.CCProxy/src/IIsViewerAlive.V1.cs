/*
 * Asks a DTSmart bridge, created for each call, whether the viewer is alive, and converts the
 * reply with FromCrossDomain.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("A853E8A5-E9D9-4F99-801D-5A014553DC59")]
  public class IsViewerAlive : IIsViewerAlive
  {
    public IsViewerAliveResult Execute(IntPtr parent)
    {
      // This prepared Success result only matters on the exception path. There it is switched to
      // Error and given the message, then wrapped below.
      var result = new ResultCommon()
      {
        ResultType = ResultType.Success,
      };
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.IsViewerAlive())
        {
          return bridge.Execute(parent).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError(ex);
        result.ResultType = ResultType.Error;
        result.ResultMessage = ex.Message;
      }
      // Reached only after the catch, because the try block returns directly on success.
      return new IsViewerAliveResult()
      {
        Result = result,
      };
    }
  }
}
