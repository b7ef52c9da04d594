using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// アクセス可能な事業所(スマート領域)一覧取得APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartAreaListResponseDto
    {
        [DataMember(Name = "has_error", Order = 0)]
        public bool HasError { get; set; }

        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        [DataMember(Name = "error_detail", Order = 2)]
        public string ErrorDetail { get; set; }

        [DataMember(Name = "result", Order = 3)]
        public SmartAreaListResult Result { get; set; }
    }

    [DataContract(Namespace = "")]
    public class SmartAreaListResult
    {
        [DataMember(Name = "office_array_list", Order = 0)]
        public List<Office> OfficeArrayList { get; set; }
    }

    /// <summary>
    /// スマート領域(事業所)の情報です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class Office
    {
        [DataMember(Name = "company_token", Order = 0)]
        public string CompanyToken { get; set; }

        [DataMember(Name = "business_data_id", Order = 1)]
        public string BusinessDataID { get; set; }

        [DataMember(Name = "office_name", Order = 2)]
        public string OfficeName { get; set; }

        [DataMember(Name = "svc_contract_id", Order = 3)]
        public string SvcContractID { get; set; }
    }
}
