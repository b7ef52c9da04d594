/*
 * Uploads a voucher file by passing a JSON request to a DTSmart bridge created for each call and
 * returning its JSON reply unchanged. On failure it serializes its own error reply instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef;
using Obtato.CommonApp.CCProxy.Utils;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(true)]
  [Guid("01849A31-05A3-498A-9A1D-28831B24FA13")]
  public class VoucherFileUpload : IVoucherFileUpload
  {
    public string Execute(IntPtr parent, string jsonData)
    {
      try
      {
        using (var bridge = new ModuleLoader.DTSmart.VoucherFileUpload())
        {
          return bridge.Execute(parent, jsonData);
        }
      }
      catch (Exception ex)
      {
        // The error reply carries result_type Error, the exception message and an empty Guid as
        // saas_torihiki_id, and leaves result_code unset.
        Logger.WriteError(ex);
        return new Result()
        {
          ResultType = ResultType.Error,
          ResultMessage = ex.Message,
          SaasTorihikiId = Guid.Empty,
        }.ToJsonString();
      }
    }

    /// <summary>
    /// Data contract for the error reply, serialized under the snake_case names result_type,
    /// result_code, result_message and saas_torihiki_id.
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

      [DataMember(Order = 2, Name = "saas_torihiki_id")]
      public Guid SaasTorihikiId { get; set; }
    }
  }
}
