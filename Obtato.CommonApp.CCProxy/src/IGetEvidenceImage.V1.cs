/*
 * Forwards an evidence image request to a DTSmart bridge created for each call, passing the parent
 * handle, torihiki ids, jigyoshoToken, errorType and svcContractId unchanged, and converts the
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
  [Guid("5F63CE8B-36E2-4C42-AD93-DA5489838A12")]
  public class GetEvidenceImage : IGetEvidenceImage
  {
    public GetEvidenceImageResult Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.GetEvidenceImage())
        {
          return bridge.Execute(parent, activeTorihikiId, torihikiIdArray, jigyoshoToken, errorType, svcContractId).FromCrossDomain();
        }
      }
      catch (Exception ex)
      {
        // On any exception the error is logged, and the caller gets an Error result holding only
        // the message, with ResultCode unset, in place of a thrown failure.
        Logger.WriteError(ex);
        return new GetEvidenceImageResult()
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
