using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// スマート領域削除APIの要求です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class DeleteSmartAreaRequestDto
    {
        [DataMember(Name = "company_token", Order = 0)]
        public string CompanyToken { get; set; }
    }

    /// <summary>
    /// スマート領域の共有解除APIの要求です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartShareReleaseRequestDto
    {
        [DataMember(Name = "company_token", Order = 0)]
        public string CompanyToken { get; set; }

        [DataMember(Name = "business_data_id", Order = 1)]
        public string BusinessDataId { get; set; }

        [DataMember(Name = "with_delete_flag", Order = 2)]
        public bool WithDeleteFlag { get; set; }

        [DataMember(Name = "try_flag", Order = 3)]
        public bool TryFlag { get; set; }
    }

    /// <summary>
    /// 画像重複確認APIの要求です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartImagesDuplicationRequestDto
    {
        [DataMember(Name = "company_token", Order = 0)]
        public Guid CompanyToken { get; set; }

        [DataMember(Name = "business_data_id", Order = 1)]
        public string BusinessDataId { get; set; }

        [DataMember(Name = "service_contract_id", Order = 2)]
        public string ServiceContractId { get; set; }

        [DataMember(Name = "service_cooperation_id", Order = 3)]
        public int ServiceCooperationId { get; set; }

        [DataMember(Name = "image_array", Order = 4)]
        public List<SmartImagesDuplicationImageItem> ImageArray { get; set; }
    }

    /// <summary>
    /// 証憑管理の業務データ一覧取得APIの要求です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class VouchersBusinessDataListRequestDto
    {
        [DataMember(Name = "company_tokens", Order = 0)]
        public string[] CompanyTokens { get; set; }
    }

    /// <summary>
    /// 共有設定で事前に必要な作業(SmartShareSetResult.PreRequisiteWorkType のビット)です。
    /// </summary>
    public static class PreRequistWorkType
    {
        /// <summary>既存の共有の解除が必要</summary>
        public const int SmartShare = 1;
    }

    /// <summary>
    /// 共有メモリで証憑ビューアーへ渡す会計側のウィンドウハンドルです。
    /// </summary>
    public struct KaikeiHandleInfo
    {
        public IntPtr Handle;
    }
}
