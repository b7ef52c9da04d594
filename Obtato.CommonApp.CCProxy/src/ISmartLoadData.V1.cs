/*
 * Loads smart data from url into jsonDataPath through a DTSmart bridge created for each call, and
 * converts the reply with FromCrossDomain. The class is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public class SmartLoadData : ISmartLoadData
  {
    public SmartLoadDataResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.SmartLoadData())
        {
          return bridge.Execute(parent, url, jsonDataPath, jigyoshoToken).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // Any exception is logged and becomes an Error result that carries the message and no
        // code.
        Logger.WriteError(ex);
        return new SmartLoadDataResult()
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
