using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑管理の業務データ一覧取得APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class VouchersBusinessDataListResponseDto
    {
        /// <summary>"ok" または "error"</summary>
        [DataMember(Name = "status", Order = 0)]
        public string Status { get; set; }

        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        [DataMember(Name = "message", Order = 2)]
        public string Message { get; set; }

        /// <summary>利用者自身の業務データ</summary>
        [DataMember(Name = "user_bns_data", Order = 3)]
        public UserBnsDataVouchers UserBnsData { get; set; }

        /// <summary>共有された業務データ</summary>
        [DataMember(Name = "dest_bns_data_list", Order = 4)]
        public List<DestBnsDataVouchers> DestBnsDataList { get; set; } = new List<DestBnsDataVouchers>();
    }

    /// <summary>
    /// 利用者自身の業務データ(証憑管理)です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class UserBnsDataVouchers
    {
        [DataMember(Name = "bns_id", Order = 0)]
        public Guid BnsId { get; set; }

        [DataMember(Name = "bns_data_type", Order = 1)]
        public string BnsDataType { get; set; }

        /// <summary>会計との連携状態(GetVouchersBnsDataList.STATUS_*)</summary>
        [DataMember(Name = "status", Order = 2)]
        public int Status { get; set; }

        [DataMember(Name = "smart_link", Order = 3)]
        public SmartLinkVouchers SmartLink { get; set; } = new SmartLinkVouchers();

        [DataMember(Name = "licence_list", Order = 4)]
        public LicenceList LicenceList { get; set; }
    }

    /// <summary>
    /// 共有先の業務データ(証憑管理)です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class DestBnsDataVouchers
    {
        [DataMember(Name = "bns_id", Order = 0)]
        public Guid BnsId { get; set; }

        [DataMember(Name = "bns_data_type", Order = 1)]
        public string BnsDataType { get; set; }

        [DataMember(Name = "status", Order = 2)]
        public int Status { get; set; }

        [DataMember(Name = "smart_link", Order = 3)]
        public SmartLinkVouchers SmartLink { get; set; } = new SmartLinkVouchers();

        [DataMember(Name = "licence_list", Order = 4)]
        public LicenceList LicenceList { get; set; }
    }

    /// <summary>
    /// 業務データが連携しているスマート側の事業所です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartLinkVouchers
    {
        [DataMember(Name = "company_token", Order = 0)]
        public string CompanyToken { get; set; }

        [DataMember(Name = "office_name", Order = 1)]
        public string OfficeName { get; set; }
    }
}
