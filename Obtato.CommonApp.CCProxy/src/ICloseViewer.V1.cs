/*
 * Closes the viewer through a ModuleLoader.DTSmart.CloseViewer bridge that is created and disposed
 * inside each call, and converts the bridge's reply with FromCrossDomain.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("B73D9C9B-12AF-4803-B9CE-408915E3EF84")]
  public class CloseViewer : ICloseViewer
  {
    public CloseViewerResult Execute(IntPtr parent)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.CloseViewer())
        {
          return bridge.Execute(parent).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // Any exception, including one thrown while disposing the bridge, is logged and returned
        // as an Error result that carries only the exception message.
        Logger.WriteError(ex);
        return new CloseViewerResult()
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
