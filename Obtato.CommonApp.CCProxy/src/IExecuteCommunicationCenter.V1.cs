/*
 * Opens the communication center by passing the TabType as its integer value, together with
 * productId, to a bridge created and disposed for each call.
 */
using Obtato.CommonApp.CCProxy.Utils;
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("31A6C926-95C6-40F8-9A32-CF9AD998967D")]
  public class ExecuteCommunicationCenter : IExecuteCommunicationCenter
  {
    public void Execute(TabType tabId, string productId)
    {
      try
      {
        using (var bridge = new ModuleLoader.Common.ExecuteCommunicationCenter())
        {
          bridge.Execute((int)tabId, productId);
        }
      }
      catch (Exception ex)
      {
        // Unlike most wrappers here, this one logs the failure and then rethrows it with its
        // original stack trace, so the caller must handle it.
        Logger.WriteError(ex);
        throw;
      }
    }
  }
}
