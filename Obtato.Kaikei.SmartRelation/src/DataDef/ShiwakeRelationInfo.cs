/*
 * Reads dealing data from one or more JSON files into ShiwakeRelationDataContract objects. Each
 * file holds a token, last import date, company id and an optional result whose dealing_array
 * lists dealings, and each dealing lists its detail lines. FromFile deserializes a single file,
 * and FromFiles merges several by keeping the first file's header and appending later dealings.
 * Members marked IsRequired make deserialization fail with a SerializationException when the JSON
 * lacks them. DealingErrorKindExtension adds a flag test for DealingErrorKind values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    [DataContract]
    public class ShiwakeRelationDataContract
    {
        [DataMember(IsRequired = true, Name = "token")]
        public string Token { get; set; }

        [DataMember(IsRequired = true, Name = "last_import_date")]
        public string LastImportDate { get; set; }

        [DataMember(IsRequired = true, Name = "company_id")]
        public string CompanyId { get; set; }

        [DataMember(Name = "result")]
        public TorihikiDataResult Result { get; set; }

        /// <summary>
        /// JSON設定ファイルから取得したデータを編集
        /// </summary>
        /// <param name="fileName"></param>
        public static ShiwakeRelationDataContract FromFile(string fileName)
        {
            // The FileStream is opened before the try, so a missing or locked file throws straight
            // from its constructor with nothing to close. Once the file is open, the finally
            // closes it whether or not ReadObject succeeds, and a SerializationException from
            // malformed or incomplete JSON is rethrown unchanged.
            var target = new DataContractJsonSerializer(typeof(ShiwakeRelationDataContract));
            var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            ShiwakeRelationDataContract shiwakeRelationData;

            try
            {
                shiwakeRelationData = (ShiwakeRelationDataContract)target.ReadObject(fs);
            }
            catch(SerializationException)
            {
                throw;
            }
            finally
            {
                fs.Close();
            }

            return shiwakeRelationData;
        }

        /// <summary>
        /// 複数ファイルからJSON設定ファイルから取得したデータを編集
        /// </summary>
        /// <param name="fileNames"></param>
        public static ShiwakeRelationDataContract FromFiles(string[] fileNames)
        {
            // A null array and an empty array both return null, so callers must handle a null
            // result.
            ShiwakeRelationDataContract shiwakeRelationData = null;

            if (fileNames == null)
            {
                return shiwakeRelationData;
            }

            // Files are read in the given order, and an exception from any file ends the whole
            // merge.
            foreach (string fileName in fileNames)
            {
                ShiwakeRelationDataContract tmpData = ShiwakeRelationDataContract.FromFile(fileName);

                if (shiwakeRelationData == null)
                {
                    // The first file's object becomes the merged result, so its token, last import
                    // date and company id are kept; later files add only their dealings.
                    shiwakeRelationData = tmpData;
                }
                else if (tmpData.Result != null)
                {
                    // Starts a new result if the first file has no "result".
                    if (shiwakeRelationData.Result == null)
                    {
                        shiwakeRelationData.Result = new TorihikiDataResult();
                    }
                    // Dealings are appended in file order and nothing compares ids, so repeats
                    // across files are all kept. Example: files with 3 and 2 dealings give one
                    // result of 5, with the first file's 3 at the front.
                    shiwakeRelationData.Result.DealingArray.AddRange(tmpData.Result.DealingArray);
                }
            }

            return shiwakeRelationData;
        }
    }
    
    [DataContract]
    public class TorihikiDataResult
    {
        /// <summary>
        /// FromFiles relies on this constructor when it creates a result itself. The serializer
        /// does not run constructors, so deserialized results get their list from the required
        /// dealing_array member.
        /// </summary>
        public TorihikiDataResult()
        {
            DealingArray = new List<TorihikiDataContract>();
        }

        [DataMember(IsRequired = true, Name = "dealing_array")]
        public List<TorihikiDataContract> DealingArray { get; set; }
    }

    [DataContract]
    public class TorihikiDataContract
    {
        /// <summary>
        /// Code-built dealings start with an empty detail list; deserialized ones take it from the
        /// required dealing_detail_array member.
        /// </summary>
        public TorihikiDataContract()
        {
            this.DealingDetailArray = new List<TorihikiMeisaiDataContract>();
        }
        
        [DataMember(IsRequired = true, Name = "dealing_id")]
        public string DealinglId { get; set; }

        [DataMember(Name = "dealing_group_id")]
        public string DealingGroupId { get; set; }

        [DataMember(IsRequired = true, Name = "dealing_date")]
        public string DealingDate { get; set; }

        [DataMember(IsRequired = true, Name = "dealing_summary")]
        public string DealingSummary { get; set; }

        [DataMember(IsRequired = true, Name = "has_image")]
        public bool HasImage { get; set; }

        [DataMember(IsRequired = true, Name = "dealing_service_cooperation_id")]
        public int InputSubType { get; set; }

        [DataMember(IsRequired = true, Name = "dealing_kind")]
        public SmartDealingKind DealingKind { get; set; }

        /// <summary>
        /// 不確かな取引フラグ
        /// </summary>
        [DataMember(IsRequired = true, Name = "uncertain_dealing_flag")]
        public bool UncertainDealingFlag { get; set; }

        /// <summary>
        /// エラー種別
        /// </summary>
        [DataMember(IsRequired = true, Name = "dealing_error_kind")]
        public DealingErrorKind DealingErrorKind { get; set; }

        [DataMember(Name = "invoice_type")]
        public InvoiceKBN InvoiceType { get; set; }

        [DataMember(IsRequired = true, Name = "dealing_detail_array")]
        public List<TorihikiMeisaiDataContract> DealingDetailArray { get; set; }
    }

    /// <summary>
    /// DealingErrorKindにビットフィールド取得機能を付けるヘルパークラスです。
    /// </summary>
    static class DealingErrorKindExtension
    {
        /// <summary>
        /// True only when every bit of value is also set in target. Example: target 0101 with value
        /// 0100 gives true, but with value 0110 it gives false because bit 1 is missing. A value of
        /// zero is true for any target.
        /// </summary>
        public static bool IsOn(this DealingErrorKind target, DealingErrorKind value)
        {
            return (target & value) == value;
        }
    }

    [DataContract]
    public class TorihikiMeisaiDataContract
    {
        [DataMember(IsRequired = true, Name = "dealing_detail_id")]
        public string DealingDetailId { get; set; }

        [DataMember(IsRequired = true, Name = "debit_credit_flag")]
        public int DebitCreditFlag { get; set; }

        [DataMember(IsRequired = true, Name = "display_order")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Members without IsRequired may be missing from the JSON, which leaves strings null and
        /// numbers zero.
        /// </summary>
        [DataMember(Name = "bumon_id")]
        public string BumonId {get; set; }

        [DataMember(IsRequired = true, Name = "kanjo_id")]
        public string KanjoId { get; set; }

        [DataMember(IsRequired = true, Name = "kanjo_name")]
        public string KanjoName { get; set; }

        [DataMember(Name = "hojo_id")]
        public string HojoId { get; set; }

        [DataMember(Name = "hojo_name")]
        public string HojoName { get; set; }

        [DataMember(Name = "tax_type")]
        public int TaxType { get; set; }

        [DataMember(Name = "tax_rate_type")]
        public int TaxRateType { get; set; }

        [DataMember(IsRequired = true, Name = "amount")]
        public decimal Amount { get; set; }

        [DataMember(IsRequired = true, Name = "tax_amount")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// エラー種別
        /// </summary>
        [DataMember(IsRequired = true, Name = "error_kind")]
        public DealingErrorKind ErrorKind { get; set; }
    }
}
