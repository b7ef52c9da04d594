namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    using System.Xml.Serialization;

    /// <summary>
    /// Maps one corporation element of the web service XML. Every field is read as a raw string, so
    /// codes and dates are kept exactly as sent and compared as text against the value classes
    /// below.
    /// </summary>
    [XmlRoot(ElementName = "corporation")]
    public class HojinJohoResponse
    {
        /// <summary>
        /// 連番
        /// </summary>
        [XmlElement(ElementName = "sequenceNumber")]
        public string SequenceNo { get; set; }

        /// <summary>
        /// 法人番号
        /// </summary>
        [XmlElement(ElementName = "corporateNumber")]
        public string CorporateNumber { get; set; }

        /// <summary>
        /// ステータス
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
        /// 名称
        /// </summary>
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 名称イメージ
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
                // String concatenation treats a null part as empty, so a missing prefecture, city
                // or street yields the remaining parts rather than throwing. If all three are
                // missing the result is an empty string, not null.
                return PrefectureName + CityName + StreetNumber;
            }
        }

        /// <summary>
        /// 丁目番地等イメージ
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
        /// 国外所在地イメージ
        /// </summary>
        [XmlElement(ElementName = "addressOutsideImageId")]
        public string ForeignAddressImageId { get; set; }

        /// <summary>
        /// 登記記録の閉鎖等年月日
        /// </summary>
        [XmlElement(ElementName = "closeDate")]
        public string ClosedDate { get; set; }

        /// <summary>
        /// 登記記録の閉鎖等の事由
        /// </summary>
        [XmlElement(ElementName = "closeCause")]
        public string ClosedCause { get; set; }

        /// <summary>
        /// 承継先法人番号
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
        /// 最新履歴
        /// </summary>
        [XmlElement(ElementName = "latest")]
        public string Latest { get; set; }

        /// <summary>
        /// 最新かどうかを表す
        /// </summary>
        [XmlIgnore]
        public bool IsLatest
        {
            get
            {
                // The null check is redundant with the equality test, but it keeps the rule
                // explicit: a missing latest element counts as not latest. Only the exact text "1"
                // qualifies; padded or other values do not.
                return !string.IsNullOrEmpty(this.Latest) && Latest == LatestValue.最新情報;
            }
        }

        /// <summary>
        /// 商号又は名称（英語表記）
        /// </summary>
        [XmlElement(ElementName = "enName")]
        public string EnglishName { get; set; }

        /// <summary>
        /// 都道府県（国内所在地）英語表記
        /// </summary>
        [XmlElement(ElementName = "enPrefectureName")]
        public string EnglishPrefectureName { get; set; }

        /// <summary>
        /// 市区町村（国内所在地）英語表記
        /// </summary>
        [XmlElement(ElementName = "enCityName")]
        public string EnglishCityName { get; set; }

        /// <summary>
        /// 国外所在地（英語表記）
        /// </summary>
        [XmlElement(ElementName = "enAddressOutside")]
        public string EnglishForeignAddress { get; set; }

        /// <summary>
        /// フリガナ
        /// </summary>
        [XmlElement(ElementName = "furigana")]
        public string NameFurigana { get; set; }

        /// <summary>
        /// 検索対象除外
        /// </summary>
        [XmlElement(ElementName = "hihyoji")]
        public string Excluded { get; set; }

        /// <summary>
        /// 検索対象除外
        /// </summary>
        [XmlIgnore]
        public bool IsExcluded {
            get
            {
                // A missing hihyoji element means the record is searchable. Only the exact text
                // "1" marks it as excluded. This flag is not consulted in the lookup path shown,
                // so excluded records are still returned.
                return !string.IsNullOrEmpty(this.Excluded) && Excluded == ExcludedValue.検索対象除外;
            }
        }
    }

    /// <summary>
    /// データサイズ定義クラス
    /// </summary>
    public class DataSizeDefs
    {
        /// <summary>
        /// 社名の最大長
        /// </summary>
        public static readonly int NameMaxLength = 150;

        /// <summary>
        /// 国内所在地の最大長
        /// </summary>
        public static readonly int DomesticAddressMaxLength = 330;
    }

    /// <summary>
    /// 最新履歴定義のうち値を持つクラス
    /// </summary>
    public class LatestValue
    {
        /// <summary>
        /// 過去情報
        /// </summary>
        public static readonly string 過去情報 = "0";

        /// <summary>
        /// 最新情報
        /// </summary>
        public static readonly string 最新情報 = "1";
    }


    /// <summary>
    /// 検索対象除外のうち値を持つクラス
    /// </summary>
    public class ExcludedValue
    {
        /// <summary>
        /// 検索対象
        /// </summary>
        public static readonly string 検索対象 = "0";

        /// <summary>
        /// 検索対象除外
        /// </summary>
        public static readonly string 検索対象除外 = "1";
    }

    /// <summary>
    /// ステータス定義のうち値を持つクラス
    /// </summary>
    public class StatusValue
    {
        /// <summary>
        /// 新規
        /// </summary>
        public static readonly string 新規 = "01";

        /// <summary>
        /// 商号又は名称の変更
        /// </summary>
        public static readonly string 商号又は名称の変更 = "11";

        /// <summary>
        /// 国内所在地の変更
        /// </summary>
        public static readonly string 国内所在地の変更 = "12";

        /// <summary>
        /// 登記記録の閉鎖等
        /// </summary>
        public static readonly string 登記記録の閉鎖等 = "21";

        /// <summary>
        /// 登記記録の復活等
        /// </summary>
        public static readonly string 登記記録の復活等 = "22";

        /// <summary>
        /// 吸収合併（吸収合併消滅）
        /// </summary>
        public static readonly string 吸収合併 = "71";

        /// <summary>
        /// 吸収合併無効
        /// </summary>
        public static readonly string 吸収合併無効 = "72";

        /// <summary>
        /// 商号の登記の抹消
        /// </summary>
        public static readonly string 商号の登記の抹消 = "81";

        /// <summary>
        /// 削除
        /// </summary>
        public static readonly string 削除 = "99";
    }

    /// <summary>
    /// 法人種別定義のうち値を持つクラス
    /// </summary>
    public class CorporateTypeValue
    {
        /// <summary>
        /// 国の機関
        /// </summary>
        public static readonly string 国の機関 = "101";

        /// <summary>
        /// 地方公共団体
        /// </summary>
        public static readonly string 地方公共団体 = "201";

        /// <summary>
        /// 株式会社
        /// </summary>
        public static readonly string 株式会社 = "301";

        /// <summary>
        /// 有限会社
        /// </summary>
        public static readonly string 有限会社 = "302";

        /// <summary>
        /// 合名会社
        /// </summary>
        public static readonly string 合名会社 = "303";

        /// <summary>
        /// 合資会社
        /// </summary>
        public static readonly string 合資会社 = "304";

        /// <summary>
        /// 合同会社
        /// </summary>
        public static readonly string 合同会社 = "305";

        /// <summary>
        /// その他の設立登記法人
        /// </summary>
        public static readonly string その他の設立登記法人 = "399";

        /// <summary>
        /// 外国会社等
        /// </summary>
        public static readonly string 外国会社等 = "401";

        /// <summary>
        /// その他
        /// </summary>
        public static readonly string その他 = "499;";
    }
}
