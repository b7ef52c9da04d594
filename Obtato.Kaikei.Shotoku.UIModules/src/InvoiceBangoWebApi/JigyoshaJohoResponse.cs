/*
 * Holds one announcement entry of the registration-number reply. DataContract binds it by member
 * names that must match the reply keys character for character, e.g. registratedNumber as written.
 * Every value stays a string, dates and codes included, so callers test them with
 * string.IsNullOrEmpty or compare them as text. A key absent from the reply leaves its property
 * null. IsLatest is the one computed member; it has no DataMember, so it is neither read from nor
 * written to the reply.
 */
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    /// <summary>
    /// RequestJigyoshaJohoInner takes the first entry whose IsLatest holds and rejects it as no
    /// match if DisposalDate or ExpireDate is non-empty. CreateJigyoshaJoho then copies Name into
    /// Meisho. It copies Address into Jusho when EntityKind equals EntityKindValue.法人 and Address
    /// is non-empty, and OfficialAddress otherwise. Status holds StatusValue codes and Latest holds
    /// LatestValue codes, both compared as strings. IsLatest is false for null, empty, or any value
    /// other than "1", e.g. "0" for 過去情報, and for "01", which is compared as text.
    /// </summary>
    [DataContract]
    public class JigyoshaJohoResponse
    {
        /// <summary>
        /// 通番
        /// </summary>
        [DataMember(Name = "sequenceNumber")]
        public string SequenceNo { get; set; }

        /// <summary>
        /// 適格請求書発行事業者登録番号
        /// </summary>
        [DataMember(Name = "registratedNumber")]
        public string RegistrationNumber { get; set; }

        /// <summary>
        /// 登録状況
        /// </summary>
        [DataMember(Name = "process")]
        public string Status { get; set; }

        /// <summary>
        /// 訂正等事由
        /// </summary>
        [DataMember(Name = "correct")]
        public string CorrectionType { get; set; }

        /// <summary>
        /// 法人区分
        /// </summary>
        [DataMember(Name = "kind")]
        public string EntityKind { get; set; }

        /// <summary>
        /// 国内外区分
        /// </summary>
        [DataMember(Name = "country")]
        public string LocationType { get; set; }

        /// <summary>
        /// 最新履歴
        /// </summary>
        [DataMember(Name = "latest")]
        public string Latest { get; set; }

        /// <summary>
        /// 最新情報かどうか
        /// </summary>
        public bool IsLatest => !string.IsNullOrEmpty(Latest) && Latest == LatestValue.最新情報;

        /// <summary>
        /// 登録年月日
        /// </summary>
        [DataMember(Name = "registrationDate")]
        public string RegistrationDate { get; set; }

        /// <summary>
        /// 最終更新年月日
        /// </summary>
        [DataMember(Name = "updateDate")]
        public string UpdatedDate { get; set; }

        /// <summary>
        /// 取消年月日
        /// </summary>
        [DataMember(Name = "disposalDate")]
        public string DisposalDate { get; set; }

        /// <summary>
        /// 失効年月日
        /// </summary>
        [DataMember(Name = "expireDate")]
        public string ExpireDate { get; set; }

        /// <summary>
        /// 本店又は主たる事務所の所在地
        /// </summary>
        [DataMember(Name = "address")]
        public string Address { get; set; }

        /// <summary>
        /// 都道府県番号
        /// </summary>
        [DataMember(Name = "addressPrefectureCode")]
        public string AddressPrefectureCode { get; set; }

        /// <summary>
        /// 市区町村番号
        /// </summary>
        [DataMember(Name = "addressCityCode")]
        public string AddressCityCode { get; set; }

        /// <summary>
        /// 本店又は主たる事務所の所在地（国税庁HP、タウンページ等で確認した所在地）
        /// </summary>
        [DataMember(Name = "addressRequest")]
        public string OfficialAddress { get; set; }

        /// <summary>
        /// 本店又は主たる事務所の所在地（国税庁HP、タウンページ等で確認した所在地）都道府県番号
        /// </summary>
        [DataMember(Name = "addressRequestPrefectureCode")]
        public string OfficialAddressPrefectureCode { get; set; }

        /// <summary>
        /// 本店又は主たる事務所の所在地（国税庁HP、タウンページ等で確認した所在地）市区町村番号
        /// </summary>
        [DataMember(Name = "addressRequestCityCode")]
        public string OfficialAddressCityCode { get; set; }

        /// <summary>
        /// 氏名又は法人名（フリガナ）
        /// </summary>
        [DataMember(Name = "kana")]
        public string KatakanaName { get; set; }

        /// <summary>
        /// 氏名又は法人名
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 国内に住所を有する場合の住所
        /// </summary>
        [DataMember(Name = "addressInside")]
        public string DomesticAddress { get; set; }

        /// <summary>
        /// 国内に住所を有する場合の都道府県番号
        /// </summary>
        [DataMember(Name = "addressInsidePrefectureCode")]
        public string DomesticAddressPrefectureCode { get; set; }

        /// <summary>
        /// 国内に住所を有する場合の市区町村番号
        /// </summary>
        [DataMember(Name = "addressInsideCityCode")]
        public string DomesticAddressCityCode { get; set; }

        /// <summary>
        /// 主たる屋号（人格のない社団等については、名称にふりがなが付されている場合のその名称等
        /// </summary>
        [DataMember(Name = "tradeName")]
        public string TradeName { get; set; }

        /// <summary>
        /// 通称・旧姓（人格のない社団等については、名称にふりがなが付されている場合のその名称等）
        /// </summary>
        [DataMember(Name = "popularName_previousName")]
        public string AlternativeName { get; set; }
    }
}
