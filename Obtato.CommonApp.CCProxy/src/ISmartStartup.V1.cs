/*
 * Runs smart startup through a DTSmart bridge created for each call and maps the bridge's true or
 * false reply to a SmartStartupResult. The class is hidden from COM.
 */
using Obtato.CommonApp.CCProxy.Utils;
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class SmartStartup : ISmartStartup
  {
    public SmartStartupResult Execute(IntPtr parent, bool isFirst)
    {
      var result = new SmartStartupResult()
      {
        Result = new ResultCommon()
        {
          ResultType = ResultType.Success,
        },
      };
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.SmartStartup())
        {
          // A false reply becomes Error with no message or code, while true keeps the prepared
          // Success.
          if (!bridge.Execute(parent, isFirst))
          {
            result.Result.ResultType = ResultType.Error;
          }
          return result;
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and produce a fresh Error result that carries the exception
        // message.
        Logger.WriteError(ex);
        return new SmartStartupResult()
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
