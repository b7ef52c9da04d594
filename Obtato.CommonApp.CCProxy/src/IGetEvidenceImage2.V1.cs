/*
 * Passes a JSON request string to a DTSmart bridge created for each call and returns the bridge's
 * JSON reply unchanged. If that fails, it serializes its own error reply from the nested Result
 * type.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("D49A572F-D262-4B9D-8AC0-DD041BFD3E13")]
  public class GetEvidenceImage2 : IGetEvidenceImage2
  {
    public string Execute(IntPtr parent, string jsonData)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.GetEvidenceImage2())
        {
          return bridge.Execute(parent, jsonData);
        }
      }
      catch (Exception ex)
      {
        // The error reply sets result_type to Error and result_message to the exception text, and
        // leaves result_code unset.
        Logger.WriteError(ex);
        return new Result()
        {
          ResultType = ResultType.Error,
          ResultMessage = ex.Message,
        }.ToJsonString();
      }
    }

    /// <summary>
    /// Data contract for the error reply, with members written in the order result_type,
    /// result_code, result_message.
    /// </summary>
    [DataContract]
    class Result
    {
      [DataMember(Order = 0, Name = "result_type")]
      public ResultType ResultType { get; set; }

      [DataMember(Order = 1, Name = "result_code")]
      public string ResultCode { get; set; }

      [DataMember(Order = 2, Name = "result_message")]
      public string ResultMessage { get; set; }
    }
  }
}
