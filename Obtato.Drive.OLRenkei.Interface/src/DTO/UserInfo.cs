/*
 * Maps the user-information reply onto data contracts. The root object holds error fields (code,
 * messages, status, provider-specific error type, ID, text and URL) and nests a user_info object
 * with the profile, contract list, business group, per-group data, licence list and destination
 * list. Every contract sets an empty Namespace and explicit Names, so the names in the payload
 * drive the mapping rather than the C# names. List types derive from List<T> and use
 * CollectionDataContract, which gives the list and its items fixed names. UserInfo fills four of
 * its nested members with empty instances just before deserialization, so any of those the payload
 * leaves out are non-null afterwards.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    #region ユーザー情報取得
    /// <summary>
    /// Top-level reply object, with StatusCode held as a string rather than a number. With an empty
    /// Namespace, element names in the XML form carry no contract namespace and are matched by
    /// local name alone.
    /// </summary>
    [DataContract(Namespace = "")]
    public class UserInfoRoot
    {
        /// <summary>
        /// エラー時の定型メッセージ IDを返します。
        /// </summary>
        [DataMember(Order = 0, Name = "code")]
        public string Code { get; set; }
        /// <summary>
        /// エラー原因のメッセージを返します。
        /// </summary>
        [DataMember(Order = 1, Name = "message")]
        public string Message { get; set; }
        /// <summary>
        /// メッセージの補足情報。OAuth 認証の場合は、OAuth 認証の 仕様に準拠します。
        /// </summary>
        [DataMember(Order = 2, Name = "message_detail")]
        public string MessageDetail { get; set; }
        /// <summary>
        /// 処理結果の HTTP ステータスコードが返ります。
        /// </summary>
        [DataMember(Order = 3, Name = "status_code")]
        public string StatusCode { get; set; }
        /// <summary>
        /// ビジネスライブ固有エラーの場合は ビジネスライブ エラータイプ が返ります。
        /// </summary>
        [DataMember(Order = 4, Name = "bns_err_type")]
        public string BnsErrType { get; set; }
        /// <summary>
        /// ビジネスライブ固有エラーの場合は ビジネスライブ エラー ID が返ります。
        /// </summary>
        [DataMember(Order = 5, Name = "bns_err_id")]
        public string BnsErrId { get; set; }
        /// <summary>
        /// ビジネスライブ固有エラーの場合はエラー原因のメッセージを返します。
        /// </summary>
        [DataMember(Order = 6, Name = "err_msg")]
        public string ErrMsg { get; set; }
        /// <summary>
        /// ビジネスライブ固有エラーの場合は定型メッセージを回避する為の IDを返します。
        /// </summary>
        [DataMember(Order = 7, Name = "err_url")]
        public string ErrUrl { get; set; }
        /// <summary>
        /// Holds the user record. If the payload has no user_info, this stays null, so read the
        /// error fields before dereferencing it.
        /// </summary>
        [DataMember(Order = 8, Name = "user_info")]
        public UserInfo UserInfo { get; set; }
    }
    /// <summary>
    /// Profile of one user together with its nested lists and group data. CanUpdate, Authority and
    /// AuthFlg are int?, so a missing value reads as null rather than 0. PwExpiration and
    /// PwRemaindDays stay strings and are not converted to dates or numbers.
    /// </summary>
    [DataContract(Namespace = "", Name = "user_info")]
    public class UserInfo
    {
        /// <summary>
        /// OnDeserializing runs before any member is read, and the serializer does not call
        /// constructors, so defaults have to be set here. A member present in the payload replaces
        /// the empty instance, while an absent one keeps it. ContractInfoList, BnsInfo,
        /// UserBnsDataList and DestList are therefore non-null after a successful read.
        /// </summary>
        [OnDeserializing]
        public void Deserializing(StreamingContext sc)
        {
            this.ContractInfoList = new ContractInfoList();
            this.BnsInfo = new BnsInfo();
            this.UserBnsDataList = new UserBnsDataList();
            this.DestList = new DestList();
        }
        /// <summary>
        /// ユーザーID
        /// </summary>
        [DataMember(Order = 0, Name = "user_id")]
        public string UserId { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        [DataMember(Order = 1, Name = "obtato_id")]
        public string ObtatoId { get; set; }
        /// <summary>
        /// 発行者 I D
        /// </summary>
        [DataMember(Order = 2, Name = "operator_id")]
        public string OperatorId { get; set; }
        /// <summary>
        /// 姓
        /// </summary>
        [DataMember(Order = 3, Name = "user_last_name")]
        public string UserLastName { get; set; }
        /// <summary>
        /// 名
        /// </summary>
        [DataMember(Order = 4, Name = "user_first_name")]
        public string UserFirstName { get; set; }
        /// <summary>
        /// 姓カナ
        /// </summary>
        [DataMember(Order = 5, Name = "user_last_name_kana")]
        public string UserLastNameKana { get; set; }
        /// <summary>
        /// 名カナ
        /// </summary>
        [DataMember(Order = 6, Name = "user_first_name_kana")]
        public string UserFirstNameKana { get; set; }
        /// <summary>
        /// ニックネーム
        /// </summary>
        [DataMember(Order = 7, Name = "nickname")]
        public string Nickname { get; set; }
        /// <summary>
        /// 更新の可否
        /// </summary>
        [DataMember(Order = 8, Name = "can_update")]
        public int? CanUpdate { get; set; }
        /// <summary>
        /// お客様区分
        /// 0:親アカウント
        /// 1:子アカウント
        /// </summary>
        [DataMember(Order = 9, Name = "customer_class")]
        public string CustomerClass { get; set; }
        /// <summary>
        /// 認証フラグ
        /// </summary>
        [DataMember(Order = 10, Name = "authority")]
        public int? Authority { get; set; }
        /// <summary>
        /// 認証ID
        /// </summary>
        [DataMember(Order = 11, Name = "auth_id")]
        public string AuthId { get; set; }
        /// <summary>
        /// 本登録フラグ
        /// </summary>
        [DataMember(Order = 12, Name = "auth_flg")]
        public int? AuthFlg { get; set; }
        /// <summary>
        /// パスワード有効期限
        /// </summary>
        [DataMember(Order = 13, Name = "pw_expiration")]
        public string PwExpiration { get; set; }
        /// <summary>
        /// パスワード有効期限まで残り日数
        /// </summary>
        [DataMember(Order = 14, Name = "pw_remaind_days")]
        public string PwRemaindDays { get; set; }
        /// <summary>
        /// 契約情報リスト
        /// </summary>
        [DataMember(Order = 15, Name = "contract_info_list")]
        public ContractInfoList ContractInfoList { get; set; }
        /// <summary>
        /// 事業グループ情報
        /// </summary>
        [DataMember(Order = 16, Name = "bns_info")]
        public BnsInfo BnsInfo { get; set; }
        /// <summary>
        /// ユーザー事業グループ情報
        /// </summary>
        [DataMember(Order = 17, Name = "user_bns_data_list")]
        public UserBnsDataList UserBnsDataList { get; set; }
        /// <summary>
        /// サービスライセンスリスト
        /// </summary>
        [DataMember(Order = 18, Name = "service_licence_list")]
        public ServiceLicenceList ServiceLicenceList { get; set; }
        /// <summary>
        /// 付与先リスト
        /// </summary>
        [DataMember(Order = 19, Name = "dest_list")]
        public DestList DestList { get; set; }
    }
    /// <summary>
    /// Derives from List&lt;ContractInfo&gt;, so callers use it as an ordinary list.
    /// CollectionDataContract names the list contract_info_list and, in XML, each item
    /// contract_info. In JSON the item name does not appear and the list is a plain array.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "contract_info_list", ItemName = "contract_info")]
    public class ContractInfoList : List<ContractInfo>
    {
    }
    /// <summary>
    /// One contract line of the user. Every field is a string, codes included, so no numeric or
    /// date conversion happens on read, and values such as SupportLimit stay exactly as sent.
    /// </summary>
    [DataContract(Namespace = "", Name = "contract_info")]
    public class ContractInfo
    {
        /// <summary>
        /// 口座番号　or　デバイスID
        /// </summary>
        [DataMember(Order = 0, Name = "account_num")]
        public string AccountNum { get; set; }
        /// <summary>
        /// サポート情報の種別
        /// </summary>
        [DataMember(Order = 1, Name = "support_type")]
        public string SupportType { get; set; }
        /// <summary>
        /// サポート情報を表示する状態を表す値
        /// </summary>
        [DataMember(Order = 2, Name = "support_status")]
        public string SupportStatus { get; set; }
        /// <summary>
        /// サポート情報のメッセージ
        /// </summary>
        [DataMember(Order = 3, Name = "support_msg")]
        public string SupportMsg { get; set; }
        /// <summary>
        /// サポート情報のメッセージを表示する期限
        /// </summary>
        [DataMember(Order = 4, Name = "support_limit")]
        public string SupportLimit { get; set; }
        /// <summary>
        /// 商品（種別）
        /// 表４契約商品一覧参照
        /// </summary>
        [DataMember(Order = 5, Name = "product_type")]
        public string ProductType { get; set; }
    }
    /// <summary>
    /// Business group profile: names, representative, postal address, contact numbers, e-mail, and
    /// industry type and subtype IDs with their names. All members are strings, so codes such as
    /// PostalCode and PrefectureCode keep any leading zeros.
    /// </summary>
    [DataContract(Namespace = "", Name = "bns_info")]
    public class BnsInfo
    {
        /// <summary>
        /// 事業グループ ID
        /// </summary>
        [DataMember(Order = 0, Name = "bns_id")]
        public string BnsId { get; set; }
        /// <summary>
        /// 事業グループ名
        /// </summary>
        [DataMember(Order = 1, Name = "bns_name")]
        public string BnsName { get; set; }
        /// <summary>
        /// 事業グループ名カナ
        /// </summary>
        [DataMember(Order = 2, Name = "bns_name_kana")]
        public string BnsNameKana { get; set; }
        /// <summary>
        /// 代表者姓
        /// </summary>
        [DataMember(Order = 3, Name = "represent_last_name")]
        public string RepresentLastName { get; set; }
        /// <summary>
        /// 代表者名
        /// </summary>
        [DataMember(Order = 4, Name = "represent_first_name")]
        public string RepresentFirstName { get; set; }
        /// <summary>
        /// 郵便番号
        /// </summary>
        [DataMember(Order = 5, Name = "postal_code")]
        public string PostalCode { get; set; }
        /// <summary>
        /// 都道府県 I D
        /// 表５都道府県一覧参照
        /// </summary>
        [DataMember(Order = 6, Name = "prefecture_code")]
        public string PrefectureCode { get; set; }
        /// <summary>
        /// 住所１
        /// </summary>
        [DataMember(Order = 7, Name = "address1")]
        public string Address1 { get; set; }
        /// <summary>
        /// 住所２
        /// </summary>
        [DataMember(Order = 8, Name = "address2")]
        public string Address2 { get; set; }
        /// <summary>
        /// 住所３
        /// </summary>
        [DataMember(Order = 9, Name = "address3")]
        public string Address3 { get; set; }
        /// <summary>
        /// 電話番号
        /// </summary>
        [DataMember(Order = 10, Name = "telephone")]
        public string Telephone { get; set; }
        /// <summary>
        /// FAX 番号
        /// </summary>
        [DataMember(Order = 11, Name = "fax_no")]
        public string FaxNo { get; set; }
        /// <summary>
        /// 連絡先 e-mail
        /// </summary>
        [DataMember(Order = 12, Name = "adv_info")]
        public string AdvInfo { get; set; }
        /// <summary>
        /// 業種 ID
        /// </summary>
        [DataMember(Order = 13, Name = "business_category_type_id")]
        public string BusinessCategoryTypeId { get; set; }
        /// <summary>
        /// 業種名
        /// </summary>
        [DataMember(Order = 14, Name = "business_category_type_name")]
        public string BusinessCategoryTypeName { get; set; }
        /// <summary>
        /// 業態 ID
        /// </summary>
        [DataMember(Order = 15, Name = "business_category_subtype_id")]
        public string BusinessCategorySubTypeId { get; set; }
        /// <summary>
        /// 業態名
        /// </summary>
        [DataMember(Order = 16, Name = "business_category_subtype_name")]
        public string BusinessCategorySubTypeName { get; set; }
    }
    /// <summary>
    /// Follows the same List-derived pattern as ContractInfoList, with the list named
    /// user_bns_data_list and each item user_bns_data.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "user_bns_data_list", ItemName = "user_bns_data")]
    public class UserBnsDataList : List<UserBnsData>
    {
    }
    /// <summary>
    /// The user's data for one business group: the data type and group ID, plus nested contract,
    /// licence and supply-destination lists.
    /// </summary>
    [DataContract(Namespace = "", Name = "user_bns_data")]
    public class UserBnsData
    {
        /// <summary>
        /// 事業情報
        /// 取得した事業グループ情報の場を返す
        /// </summary>
        [DataMember(Order = 0, Name = "bns_data_type")]
        public string BnsDataType { get; set; }
        /// <summary>
        /// 事業情報
        /// 取得した事業グループの事業グループID を返す
        /// </summary>
        [DataMember(Order = 1, Name = "bns_data_id")]
        public string BnsDataId { get; set; }
        /// <summary>
        /// 事業情報
        /// 取得した契約情報を返す
        /// </summary>
        [DataMember(Order = 2, Name = "contract_info_list")]
        public ContractInfoListBns ContractInfoListBns { get; set; }
        /// <summary>
        /// 取得したライセンス情報リストを返す
        /// </summary>
        [DataMember(Order = 3, Name = "licence_list")]
        public LicenceList LicenceList { get; set; }
        /// <summary>
        /// 取得した供給情報一覧を返す
        /// </summary>
        [DataMember(Order = 4, Name = "dest_share_bns_info_list")]
        public DestShareBnsInfoList DestShareBnsInfoList { get; set; }
        /// <summary>
        /// Creates the three nested lists for instances built with new, so code assembling a
        /// UserBnsData can add entries to ContractInfoListBns, LicenceList and DestShareBnsInfoList
        /// straight away.
        /// </summary>
        public UserBnsData()
        {
            this.ContractInfoListBns = new ContractInfoListBns();
            this.LicenceList = new LicenceList();
            this.DestShareBnsInfoList = new DestShareBnsInfoList();
        }
    }
    #endregion
}
