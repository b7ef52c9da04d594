/*
 * Maps the corporate number service's XML reply onto classes for XmlSerializer and holds the code
 * values and size limits that HojinBangoWebApi compares against. ApiResponse is the root, holding
 * the count, the split information and the repeated corporation records. HojinJohoResponse carries
 * one record as strings and adds non-serialized helpers for the domestic address and for the
 * latest and excluded flags. Codes stay strings, so a comparison with the raw XML text must match
 * exactly, leading zeros included.
 */
using System.Xml.Serialization;

namespace Obtato.Kaikei.ExtService.HojinBangoWebApi
{
    /// <summary>
    /// Element names must match the XML exactly, case included. An element that does not match is
    /// skipped, and its property keeps its default.
    /// </summary>
    [XmlRoot(ElementName = "corporations")]
    public class ApiResponse
    {
        [XmlElement(ElementName = "lastUpdateDate")]
        public string LastUpdateDate { get; set; }

        /// <summary>
        /// Text that is not an integer makes Deserialize throw, and the caller reports that as
        /// E4999.
        /// </summary>
        [XmlElement(ElementName = "count")]
        public int TotalCount { get; set; }

        /// <summary>
        /// HojinBangoWebApi reads neither FragmentNo nor FragmentCount.
        /// </summary>
        [XmlElement(ElementName = "divideNumber")]
        public int FragmentNo { get; set; }

        [XmlElement(ElementName = "divideSize")]
        public int FragmentCount { get; set; }

        /// <summary>
        /// With XmlElement on the array, each repeated corporation element becomes one entry, with
        /// no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "corporation")]
        public HojinJohoResponse[] Data { get; set; }
    }

    /// <summary>
    /// This XmlRoot applies only when the class is deserialized alone. Inside ApiResponse, the
    /// XmlElement on Data names the element.
    /// </summary>
    [XmlRoot(ElementName = "corporation")]
    public class HojinJohoResponse
    {
        /// <summary>
        /// 順次・整理番号
        /// </summary>
        [XmlElement(ElementName = "sequenceNumber")]
        public string SequenceNo { get; set; }

        /// <summary>
        /// 法人番号
        /// </summary>
        [XmlElement(ElementName = "corporateNumber")]
        public string CorporateNumber { get; set; }

        /// <summary>
        /// 処理区分
        /// </summary>
        [XmlElement(ElementName = "process")]
        public string Status { get; set; }

        /// <summary>
        /// 訂正区分
        /// </summary>
        [XmlElement(ElementName = "correct")]
        public string CorrectionType { get; set; }

        /// <summary>
        /// 更新年月日
        /// </summary>
        [XmlElement(ElementName = "updateDate")]
        public string UpdatedDate { get; set; }

        /// <summary>
        /// 変更年月日
        /// </summary>
        [XmlElement(ElementName = "changeDate")]
        public string ChangeDate { get; set; }

        /// <summary>
        /// 商号又は名称
        /// </summary>
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 商号又は名称イメージID
        /// </summary>
        [XmlElement(ElementName = "nameImageId")]
        public string NameImageId { get; set; }

        /// <summary>
        /// 法人種別
        /// </summary>
        [XmlElement(ElementName = "kind")]
        public string CorporateType { get; set; }

        /// <summary>
        /// 都道府県名
        /// </summary>
        [XmlElement(ElementName = "prefectureName")]
        public string PrefectureName { get; set; }

        /// <summary>
        /// 市区町村名
        /// </summary>
        [XmlElement(ElementName = "cityName")]
        public string CityName { get; set; }

        /// <summary>
        /// 丁目番地等
        /// </summary>
        [XmlElement(ElementName = "streetNumber")]
        public string StreetNumber { get; set; }

        /// <summary>
        /// 国内所在地
        /// </summary>
        [XmlIgnore]
        public string DomesticAddress
        {
            get
            {
                // The parts are joined with no separator, and null parts count as empty.
                return PrefectureName + CityName + StreetNumber;
            }
        }

        /// <summary>
        /// 国内所在地イメージID
        /// </summary>
        [XmlElement(ElementName = "addressImageId")]
        public string AddressImageId { get; set; }

        /// <summary>
        /// 都道府県コード
        /// </summary>
        [XmlElement(ElementName = "prefectureCode")]
        public string PrefectureCode { get; set; }

        /// <summary>
        /// 市区町村コード
        /// </summary>
        [XmlElement(ElementName = "cityCode")]
        public string CityCode { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        [XmlElement(ElementName = "postCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// 国外所在地
        /// </summary>
        [XmlElement(ElementName = "addressOutside")]
        public string ForeignAddress { get; set; }

        /// <summary>
        /// 国外所在地（イメージID）
        /// </summary>
        [XmlElement(ElementName = "addressOutsideImageId")]
        public string ForeignAddressImageId { get; set; }

        /// <summary>
        /// 登記記録の閉鎖等の年月日
        /// </summary>
        [XmlElement(ElementName = "closeDate")]
        public string ClosedDate { get; set; }

        /// <summary>
        /// 登記記録の閉鎖等の事由
        /// </summary>
        [XmlElement(ElementName = "closeCause")]
        public string ClosedCause { get; set; }

        /// <summary>
        /// 承継先の法人番号
        /// </summary>
        [XmlElement(ElementName = "successorCorporateNumber")]
        public string SuccessorCorporateNumber { get; set; }

        /// <summary>
        /// 変更事由の詳細
        /// </summary>
        [XmlElement(ElementName = "changeCause")]
        public string ChangeCause { get; set; }

        /// <summary>
        /// 法人番号指定年月日
        /// </summary>
        [XmlElement(ElementName = "assignmentDate")]
        public string CorporateNumberAssignmentDate { get; set; }

        /// <summary>
        /// 最新履歴フラグ
        /// </summary>
        [XmlElement(ElementName = "latest")]
        public string Latest { get; set; }

        /// <summary>
        /// 最新情報取得
        /// </summary>
        [XmlIgnore]
        public bool IsLatest
        {
            get {
                // Null, empty or any value other than 1 counts as not latest.
                return (!string.IsNullOrEmpty(Latest)) && (Latest == LatestValue.最新情報);
            }
        }

        /// <summary>
        /// 商号又は名称（英語表記）
        /// </summary>
        [XmlElement(ElementName = "enName")]
        public string EnglishName { get; set; }

        /// <summary>
        /// 国内所在地（都道府県、英語表記）
        /// </summary>
        [XmlElement(ElementName = "enPrefectureName")]
        public string EnglishPrefectureName { get; set; }

        /// <summary>
        /// 国内所在地（市区町村、英語表記）
        /// </summary>
        [XmlElement(ElementName = "enCityName")]
        public string EnglishCityName { get; set; }

        /// <summary>
        /// 国外所在地（英語表記）
        /// </summary>
        [XmlElement(ElementName = "enAddressOutside")]
        public string EnglishForeignAddress { get; set; }

        /// <summary>
        /// 商号又は名称（読み仮名）
        /// </summary>
        [XmlElement(ElementName = "furigana")]
        public string NameFurigana { get; set; }

        /// <summary>
        /// 検索対象除外
        /// </summary>
        [XmlElement(ElementName = "hihyoji")]
        public string Excluded { get; set; }

        [XmlIgnore]
        public bool IsExcluded
        {
            get
            {
                // Uses the same test as IsLatest; HojinBangoWebApi never reads this flag.
                return (!string.IsNullOrEmpty(Excluded)) && (Excluded == ExcludedValue.検索対象除外);
            }
        }
    }

    /// <summary>
    /// CreateHojinJoho doubles each value before using it as a Shift_JIS byte limit, so names stop
    /// at 300 bytes and addresses at 660.
    /// </summary>
    public class DataSizeDefs
    {
        /// <summary>
        /// 名称のバイト数上限
        /// </summary>
        public static readonly int NameMaxLength = 150;
        /// <summary>
        /// 国内住所のバイト数上限
        /// </summary>
        public static readonly int DomesticAddressMaxLength = 330;
    }

    //最新履歴フラグ
    public class LatestValue
    {
        /// <summary>
        /// Compared as exact strings against the latest element text.
        /// </summary>
        public static readonly string 過去情報 = "0";
        public static readonly string 最新情報 = "1";
    }

    //検索対象除外
    public class ExcludedValue
    {
        public static readonly string 検索対象 = "0";
        public static readonly string 検索対象除外 = "1";
    }

    //処理区分
    public class StatusValue
    {
        /// <summary>
        /// Process codes are two-character strings. HojinBangoWebApi refuses 登記記録の閉鎖等, 商号の登記の抹消 and
        /// 削除 and accepts all other values, including codes not listed here.
        /// </summary>
        public static readonly string 新規 = "01";
        public static readonly string 商号又は名称の変更 = "11";
        public static readonly string 国内所在地の変更 = "12";
        public static readonly string 登記記録の閉鎖等 = "21";
        public static readonly string 登記記録の復活等 = "22";
        public static readonly string 吸収合併 = "71";
        public static readonly string 吸収合併無効 = "72";
        public static readonly string 商号の登記の抹消 = "81";
        public static readonly string 削除 = "99";
    }

    //法人種別
    public class CorporateTypeValue
    {
        /// <summary>
        /// Only 外国会社等 is compared, when CreateHojinJoho chooses between the foreign and the
        /// domestic address.
        /// </summary>
        public static readonly string 国の機関 = "101";
        public static readonly string 地方公共団体 = "201";
        public static readonly string 株式会社 = "301";
        public static readonly string 有限会社 = "302";
        public static readonly string 合名会社 = "303";
        public static readonly string 合資会社 = "304";
        public static readonly string 合同会社 = "305";
        public static readonly string その他の設立登記法人 = "399";
        public static readonly string 外国会社等 = "401";
        public static readonly string その他 = "499;";
    }
}
