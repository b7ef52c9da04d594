/*
 * Data contracts for the invoice registration API's JSON reply, read through
 * JsonSerializer.Deserialize. Only members marked DataMember are read, matched by their Name, so
 * property names are free to differ from the JSON keys. ApiResponse holds the count and the
 * announcement array, and JigyoshaJohoResponse holds one record as strings. The static classes
 * give the code values and byte limits used to read a record.
 */
using System.Runtime.Serialization;

namespace Obtato.Kaikei.ExtService.InvoiceBangoWebApi
{
    [DataContract]
    public class ApiResponse
    {
        [DataMember(Name = "lastUpdateDate")]
        public string LastUpdateDate { get; set; }

        /// <summary>
        /// A non-numeric count makes ReadObject throw, which InvoiceBangoWebApi reports as E2999.
        /// </summary>
        [DataMember(Name = "count")]
        public int TotalCount { get; set; }

        [DataMember(Name = "divideNumber")]
        public int FragmentNo { get; set; }

        [DataMember(Name = "divideSize")]
        public int FragmentCount { get; set; }

        /// <summary>
        /// If the announcement key is missing, Data stays null and First in the caller throws,
        /// which gives E2999.
        /// </summary>
        [DataMember(Name = "announcement")]
        public JigyoshaJohoResponse[] Data { get; set; }
    }

    /// <summary>
    /// InvoiceBangoWebApi reads RegistrationNumber, Name, EntityKind, Address, OfficialAddress,
    /// Latest and the two dates. Key names are matched case-sensitively.
    /// </summary>
    [DataContract]
    public class JigyoshaJohoResponse
    {
        // 順次・整理番号
        [DataMember(Name = "sequenceNumber")]
        public string SequenceNo { get; set; }

        // 適格請求書発行事業者登録番号
        [DataMember(Name = "registratedNumber")]
        public string RegistrationNumber { get; set; }

        // 処理区分
        [DataMember(Name = "process")]
        public string Status { get; set; }

        // 訂正区分
        [DataMember(Name = "correct")]
        public string CorrectionType { get; set; }

        // 人格（個人or法人）
        [DataMember(Name = "kind")]
        public string EntityKind { get; set; }

        // 国内事業者or国外事業者の国内or国外の区分
        [DataMember(Name = "country")]
        public string LocationType { get; set; }

        // 最新履歴フラグ
        [DataMember(Name = "latest")]
        public string Latest { get; set; }

        // 最新情報であるか判定する
        public bool IsLatest
        {
            // IsLatest carries no DataMember, so the serializer ignores it. Null, empty or any
            // value other than 1 counts as not latest.
            get {
                return (!string.IsNullOrEmpty(Latest)) && (Latest == LatestValue.最新情報);
            }
        }

        // 登録年月日(変更年月日)
        [DataMember(Name = "registrationDate")]
        public string RegistrationDate { get; set; }

        // 更新年月日
        [DataMember(Name = "updateDate")]
        public string UpdatedDate { get; set; }

        // 取消し年月日
        [DataMember(Name = "disposalDate")]
        public string DisposalDate { get; set; }

        // 失効年月日
        [DataMember(Name = "expireDate")]
        public string ExpireDate { get; set; }

        // 国内事業者
        /// 本店所在地(主たる事務所の所在地)
        [DataMember(Name = "address")]
        public string Address { get; set; }

        // 本店所在地(都道府県コード)
        [DataMember(Name = "addressPrefectureCode")]
        public string AddressPrefectureCode { get; set; }

        // 本店所在地(市区町村コード)
        [DataMember(Name = "addressCityCode")]
        public string AddressCityCode { get; set; }

        // 国外事業者
        /// 事業所所在地等
        [DataMember(Name = "addressRequest")]
        public string OfficialAddress { get; set; }

        // 事業所所在地等(都道府県コード)
        [DataMember(Name = "addressRequestPrefectureCode")]
        public string OfficialAddressPrefectureCode { get; set; }

        // 事業所所在地等(市区町村コード)
        [DataMember(Name = "addressRequestCityCode")]
        public string OfficialAddressCityCode { get; set; }

        // 氏名又は名称(フリガナ)
        [DataMember(Name = "kana")]
        public string KatakanaName { get; set; }

        // 氏名又は名称
        [DataMember(Name = "name")]
        public string Name { get; set; }

        // 国内事業者のみの出力項目
        /// 国内事業者の所在地
        [DataMember(Name = "addressInside")]
        public string DomesticAddress { get; set; }

        // 国内事業者の所在地(都道府県コード)
        [DataMember(Name = "addressInsidePrefectureCode")]
        public string DomesticAddressPrefectureCode { get; set; }

        // 国内事業者の所在地(市区町村コード)
        [DataMember(Name = "addressInsideCityCode")]
        public string DomesticAddressCityCode { get; set; }

        // 屋号
        [DataMember(Name = "tradeName")]
        public string TradeName { get; set; }

        // 旧姓等
        [DataMember(Name = "popularName_previousName")]
        public string AlternativeName { get; set; }
    }

    /// <summary>
    /// The caller doubles these for the byte limit, giving 600 bytes for names and 1200 for
    /// addresses.
    /// </summary>
    public class DataSizeDefs
    {
        /// <summary>
        /// 名称のバイト数上限
        /// </summary>
        public static readonly int NameMaxLength = 300;
        /// <summary>
        /// 住所のバイト数上限
        /// </summary>
        public static readonly int AddressMaxLength = 600;
    }

    //最新履歴フラグ
    public class LatestValue
    {
        /// <summary>
        /// Compared as an exact string with the latest value.
        /// </summary>
        public static readonly string 過去情報 = "0";
        public static readonly string 最新情報 = "1";
    }

    //処理区分
    public class StatusValue
    {
        /// <summary>
        /// InvoiceBangoWebApi detects revocation and expiry from the date fields, not from these
        /// codes.
        /// </summary>
        public static readonly string 新規 = "01";
        public static readonly string 公表内容の変更 = "02";
        public static readonly string 登録の失効 = "03";
        public static readonly string 登記の取消 = "04";
        public static readonly string 削除 = "99";
    }

    public class EntityKindValue
    {
        /// <summary>
        /// Only 法人 is compared, in CreateJigyoshaJoho, to prefer the head office address.
        /// </summary>
        public static readonly string 個人 = "1";
        public static readonly string 法人 = "2";
    }
}
