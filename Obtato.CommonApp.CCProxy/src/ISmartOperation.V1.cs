/*
 * Runs a smart operation through one of two DTSmart bridges, chosen by whether bumonDataPath was
 * supplied. Either reply is converted with SmartOperationResultExt.FromCrossDomain.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("AB20CB10-082D-4EAF-862E-010CCBB1F978")]
  public class SmartOperation : ISmartOperation
  {
    public SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath = null)
    {
      try
      {
        // A null bumonDataPath selects SmartOperation with four arguments. Any other value, an
        // empty string included, selects SmartOperation2, which also receives the path.
        if (bumonDataPath == null)
        {
          using (var bridge = new ModuleLoader.DTSmart.SmartOperation())
          {
            return bridge.Execute(parent, jsonDataPath, jigyoshoToken, option).FromCrossDomain();
          }
        }
        else
        {
          using (var bridge = new ModuleLoader.DTSmart.SmartOperation2())
          {
            return bridge.Execute(parent, jsonDataPath, jigyoshoToken, option, bumonDataPath).FromCrossDomain();
          }
        }
      }
      catch (Exception ex)
      {
        // The error result sets SmartDataPathNum to 0 and all three flags to false, and leaves
        // SmartDataPathList unset.
        Logger.WriteError(ex);
        return new SmartOperationResult()
        {
          Result = new ResultCommon()
          {
            ResultType = ResultType.Error,
            ResultMessage = ex.Message,
          },
          SmartDataPathNum = 0,
          DSGuidError = false,
          Rerun = false,
          ChangeDSGuid = false,
        };
      }
    }
  }
}
