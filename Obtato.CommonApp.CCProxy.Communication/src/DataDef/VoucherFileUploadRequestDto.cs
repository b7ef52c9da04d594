using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑ファイルアップロード(外部呼出し)の要求JSONです。
    /// </summary>
    [DataContract(Namespace = "")]
    public class VoucherFileUploadRequestDto
    {
        [DataMember(Name = "jigyousho_token", Order = 0)]
        public Guid JigyoushoToken { get; set; }

        [DataMember(Name = "saas_torihiki_id", Order = 1)]
        public Guid SaasTorihikiId { get; set; }

        [DataMember(Name = "kaikei_shiwake_id", Order = 2)]
        public Guid KaikeiShiwakeId { get; set; }

        [DataMember(Name = "smart_properties", Order = 3)]
        public string SmartProperties { get; set; }
    }
}
