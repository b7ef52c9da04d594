/*
 * Runs smart feedback through a DTSmart bridge created for each call, passing the parent handle,
 * the three file paths and jigyoshoToken unchanged, and converts the reply with
 * SmartFeedbackResultExt.FromCrossDomain.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("7365228C-F804-4B3E-BA34-92296500BD2D")]
  public class SmartFeedback : ISmartFeedback
  {
    public SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.SmartFeedback())
        {
          return bridge.Execute(parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and returned as an Error result holding only the message, with
        // ResultCode left unset.
        Logger.WriteError(ex);
        return new SmartFeedbackResult()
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
