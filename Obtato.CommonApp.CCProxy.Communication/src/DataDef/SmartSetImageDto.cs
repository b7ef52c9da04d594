using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑画像登録APIの要求です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartSetImageRequestDto
    {
        [DataMember(Name = "company_token", Order = 0)]
        public Guid CompanyToken { get; set; }

        [DataMember(Name = "voucher_type", Order = 1)]
        public int VoucherType { get; set; }

        [DataMember(Name = "voucher_division", Order = 2)]
        public int VoucherDivision { get; set; }

        [DataMember(Name = "e_book_legal_type", Order = 3)]
        public int? EBookLegalType { get; set; }

        [DataMember(Name = "file_name", Order = 4)]
        public string FileName { get; set; }

        [DataMember(Name = "dealing_id", Order = 5)]
        public Guid? DealingId { get; set; }

        [DataMember(Name = "image_data_base64", Order = 6)]
        public string ImageDataBase64 { get; set; }
    }

    /// <summary>
    /// 証憑画像登録APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartSetImageResponseDto
    {
        [DataMember(Name = "has_error", Order = 0)]
        public bool HasError { get; set; }

        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        [DataMember(Name = "error_detail", Order = 2)]
        public string ErrorDetail { get; set; }

        [DataMember(Name = "result", Order = 3)]
        public SmartSetImageResult Result { get; set; }
    }

    [DataContract(Namespace = "")]
    public class SmartSetImageResult
    {
        [DataMember(Name = "dealing_id", Order = 0)]
        public Guid DealingId { get; set; }
    }
}
