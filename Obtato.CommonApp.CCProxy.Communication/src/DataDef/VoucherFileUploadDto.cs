using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑ファイルアップロード(外部呼出し)の結果JSONです。
    /// </summary>
    [DataContract(Namespace = "")]
    public class VoucherFileUploadResultDto
    {
        [DataMember(Name = "result_type", Order = 0)]
        public ResultType ResultType { get; set; }

        [DataMember(Name = "result_code", Order = 1)]
        public string ResultCode { get; set; }

        [DataMember(Name = "result_message", Order = 2)]
        public string ResultMessage { get; set; }

        [DataMember(Name = "saas_torihiki_id", Order = 3)]
        public Guid SaasTorihikiId { get; set; }
    }

    /// <summary>
    /// アップロード後に証憑ビューアーを開くときに渡すJSONです。
    /// </summary>
    [DataContract(Namespace = "")]
    public class VoucherFileUploadViewerSendDto
    {
        [DataMember(Name = "active_torihiki_id", Order = 0)]
        public Guid ActiveTorihikiId { get; set; }

        [DataMember(Name = "kaikei_shiwake_id", Order = 1)]
        public Guid KaikeiShiwakeId { get; set; }

        [DataMember(Name = "jigyousho_token", Order = 2)]
        public Guid JigyoshoToken { get; set; }

        [DataMember(Name = "upload_file_path", Order = 3)]
        public string UploadFilePath { get; set; }
    }

    /// <summary>
    /// 証憑ファイルアップロードの結果コードとメッセージです。
    /// </summary>
    public static class VoucherFileUploadResultCode
    {
        public static readonly string ErrorUploaded = "Error_Uploaded";

        public static readonly Dictionary<string, string> MessageList = new Dictionary<string, string>()
        {
            {ErrorUploaded,"証憑は登録済みです。"},
        };
    }
}
