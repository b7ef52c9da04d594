/*
 * Defines the JSON contracts for the account list sent for a company. KamokuListDataContract
 * carries company settings, period and version fields and a list of KanjoKamokuDataContract
 * accounts, and each account nests its HojoKamokuDataContract sub-accounts. DateTime values are
 * public properties without DataMember. Each class's OnSerializing hook copies them into private
 * string members in fixed formats just before DataContractJsonSerializer writes them. Dump writes
 * the top object to a temporary file, and KamokuListResponseDataContract describes the reply with
 * an error flag, error details and a security token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    [DataContract]
    public class HojoKamokuDataContract
    {
        [DataMember(Name = "hojo_id")]
        public Guid HojoId { get; set; }

        [DataMember(Name = "hojo_name")]
        public string HojoName { get; set; }

        [DataMember(Name = "private_flag")]
        public bool PrivateFlag { get; set; }

        [DataMember(Name = "type_display_order")]
        public int TypeDisplayOrder { get; set; }

        [DataMember(Name = "display_order")]
        public int? DisplayOrder { get; set; }

        [DataMember(Name = "search_key")]
        public string SearchKey { get; set; }

        [DataMember(Name = "delete_flag")]
        public bool DeleteFlag { get; set; }

        [DataMember(Name = "invisible_flag")]
        public bool InvisibleFlag { get; set; }

        /// <summary>
        /// Wire form of UpdateDate, filled only by OnSerializing; the public DateTime below is not
        /// serialized itself.
        /// </summary>
        [DataMember(Name = "update_date")]
        private string update_date { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Formats UpdateDate as date and time to the second, joined by a literal T, with no offset
        /// or time zone. The fixed en-US culture keeps the calendar and separators independent of
        /// the machine's settings. An unset UpdateDate is written as DateTime.MinValue in this
        /// format.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US", true);
            string dateFormatString = "yyyy-MM-ddTHH:mm:ss";
            this.update_date = this.UpdateDate.ToString(dateFormatString, provider);
        }
    }

    [DataContract]
    public class KanjoKamokuDataContract
    {
        [DataMember(Name = "kanjo_id")]
        public Guid KanjoId { get; set; }

        [DataMember(Name = "kanjo_type")]
        public int KanjoType { get; set; }

        [DataMember(Name = "kamoku_group")]
        public int KamokuGroup { get; set; }

        [DataMember(Name = "category_flag")]
        public bool CategoryFlag { get; set; }

        [DataMember(Name = "kanjo_name")]
        public string KanjoName { get; set; }

        [DataMember(Name = "debit_credit_type")]
        public UInt32 DebitCreditType { get; set; }

        [DataMember(Name = "rank1_order")]
        public UInt32 Rank1Order { get; set; }

        [DataMember(Name = "rank2_order")]
        public UInt32 Rank2Order { get; set; }

        [DataMember(Name = "rank3_order")]
        public UInt32? Rank3Order { get; set; }

        [DataMember(Name = "rank4_order")]
        public UInt32? Rank4Order { get; set; }

        [DataMember(Name = "rank5_order")]
        public UInt32? Rank5Order { get; set; }

        [DataMember(Name = "rank6_order")]
        public UInt32? Rank6Order { get; set; }

        [DataMember(Name = "invisible_flag")]
        public bool InvisibleFlag { get; set; }

        [DataMember(Name = "delete_flag")]
        public bool DeleteFlag { get; set; }

        [DataMember(Name = "allow_export_flag")]
        public bool AllowExportFlag { get; set; }

        [DataMember(Name = "search_key")]
        public string SearchKey { get; set; }

        /// <summary>
        /// Same pattern as the sub-account: only this string reaches the JSON, and OnSerializing
        /// sets it from UpdateDate.
        /// </summary>
        [DataMember(Name = "update_date")]
        private string update_date { get; set; }    
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateDate { get; set; }

        [DataMember(Name = "allow_hojo_create_flag")]
        public bool AllowHojoCreateFlag { get; set; }

        [DataMember(Name = "require_hojo_flag")]
        public bool RequireHojoFlag { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Sub-accounts are nested per account, so one serialization pass writes the whole account
        /// tree.
        /// </summary>
        [DataMember(Name = "hojo_array")]
        public List<HojoKamokuDataContract> HojoArray { get; set; }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US", true);
            string dateFormatString = "yyyy-MM-ddTHH:mm:ss";
            this.update_date = this.UpdateDate.ToString(dateFormatString, provider);
        }

    }

    [DataContract]
    public class KamokuListDataContract
    {
        /// <summary>
        /// Nothing in this class assigns this field after its initializer.
        /// </summary>
        [DataMember(Name = "company_id")]
        private string company_id = String.Empty;
        [DataMember(Name = "company_token")]
        public Guid CompanyToken { get; set; }

        [DataMember(Name = "company_name")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Each private string from here on is the wire form of the public DateTime beside it and
        /// is set only in OnSerializing.
        /// </summary>
        [DataMember(Name = "date_from")]
        private string date_from { get; set; }
        public DateTime DateFrom { get; set; }

        [DataMember(Name = "date_to")]
        private string date_to { get; set; }
        public DateTime DateTo { get; set; }

        [DataMember(Name = "company_kbn")]
        public int CompanyKBN { get; set; }

        [DataMember(Name = "consumption_company_type")]
        public int ConsumptionCompanyType { get; set; }

        [DataMember(Name="consumption_taxation_type")]
        public int? ConsumptionTaxationType { get; set; }

        [DataMember(Name="consumption_simple_business_type")]
        public int? ConsumptionSimpleBusinessType { get; set; }

        [DataMember(Name = "major_version")]
        public int MajorVersion { get; set; }

        [DataMember(Name="minor_version")]
        public int MinorVersion { get; set; }

        [DataMember(Name="private_version")]
        public int PrivateVersion { get; set; }

        [DataMember(Name = "product_grade")]
        public int ProductGrade { get; set; }

        /// <summary>
        /// A plain field rather than a property; DataMember works on either, private or public.
        /// </summary>
        [DataMember(Name="last_torikomi_date")]
        private string last_torikomi_date;
        public DateTime? LastTorikomiDate { get; set; }

        [DataMember(Name = "affectable_dealing_date_from")]
        private string affectable_dealing_date_from { get; set; }
        public DateTime AffectableDealingDate { get; set; }

        [DataMember(Name="restrict_import_dealing_date_to")]
        private string restrict_import_dealing_date_to { get; set; }
        public DateTime? RestrictImportDealingDateTo { get; set; }

        [DataMember(Name = "kanjo_array")]
        public List<KanjoKamokuDataContract> KanjoArray { get; set; }

        /// <summary>
        /// Period and affectable-from dates are written as full date-time text, while the import
        /// restriction date is written as a date only. The two nullable dates are treated
        /// differently. A null RestrictImportDealingDateTo is written as null, but a null
        /// LastTorikomiDate is replaced by a fixed constant timestamp, so that member always holds
        /// a date-time string.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US", true);
            string dateFormatString = "yyyy-MM-ddTHH:mm:ss";
            string dateOnlyFormatString = "yyyy-MM-dd";
            this.date_from = DateFrom.ToString(dateFormatString, provider);
            this.date_to = DateTo.ToString(dateFormatString, provider);
            this.affectable_dealing_date_from = AffectableDealingDate.ToString(dateFormatString, provider);
            // Setting null explicitly matters: the private member keeps its value between
            // serializations, so without the reset an earlier date would be written again.
            if (this.RestrictImportDealingDateTo != null)
            {
                this.restrict_import_dealing_date_to = this.RestrictImportDealingDateTo.Value.ToString(dateOnlyFormatString, provider);
            }
            else
            {
                this.restrict_import_dealing_date_to = null;
            }

            if (this.LastTorikomiDate == null)
            {
                this.last_torikomi_date = (new DateTime(1872, 12, 31, 15, 0, 0)).ToString(dateFormatString, provider);
            }
            else
            {
                this.last_torikomi_date = this.LastTorikomiDate.Value.ToString(dateFormatString, provider);
            }
        }

        /// <summary>
        /// Writes the JSON into a newly created, empty temporary file and returns its path; the
        /// file stays on disk.
        /// </summary>
        public string Dump()
        {
            string fileName = System.IO.Path.GetTempFileName();
            var json = new DataContractJsonSerializer(this.GetType());
            using (var stream = File.Open(fileName, FileMode.Open))
            {
                json.WriteObject(stream, this);
            }
            return fileName;
        }

    }

    /// <summary>
    /// Has no hooks or conversions, so every member is read exactly as it appears in the reply
    /// JSON.
    /// </summary>
    [DataContract]
    public class KamokuListResponseDataContract
    {
        [DataMember(Name = "has_error")]
        public bool HasError { get; set; }

        [DataMember(Name = "error_code")]
        public string ErrorCode { get; set; }

        [DataMember(Name = "error_detail")]
        public string ErrorDetail { get; set; }

        [DataMember(Name = "security_token")]
        public string SecurityToken { get; set; }
    }
}
