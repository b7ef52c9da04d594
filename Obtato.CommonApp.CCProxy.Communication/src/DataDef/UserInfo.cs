using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	#region UserInfoクラス
	/// <summary>
	/// ユーザー情報クラス
	/// </summary>
	[DataContract(Name = "user_info", Namespace = "")]
	public class UserInfo
	{
		/// <summary>
		/// 処理結果。
		/// </summary>
		[DataMember(Order = 0, Name = "status_code", EmitDefaultValue = true)]
		public int StatusCode { get; set; }
		/// <summary>
		/// 処理結果エラー種別。
		/// </summary>
		[DataMember(Order = 1, Name = "bns_err_type", EmitDefaultValue = false)]
		public int? BnsErrType { get; set; }
		/// <summary>
		/// 処理結果エラーＩＤ。
		/// </summary>
		[DataMember(Order = 2, Name = "bns_err_id", EmitDefaultValue = false)]
		public int? BnsErrId { get; set; }
		/// <summary>
		/// エラーメッセージ。
		/// </summary>
		[DataMember(Order = 3, Name = "err_msg", EmitDefaultValue = false)]
		public string ErrMsg { get; set; }
		/// <summary>
		/// エラー発生時に紐づくURL（アルファのみ）。
		/// </summary>
		[DataMember(Order = 4, Name = "err_url", EmitDefaultValue = false)]
		public string ErrURL { get; set; }
		/// <summary>
		/// お客様UID
		/// </summary>
		[DataMember(Order = 5, Name = "obtato_id", EmitDefaultValue = false)]
		public string ObtatoId { get; set; }
		/// <summary>
		/// 会計事務所のユーザID
		/// </summary>
		[DataMember(Order = 6, Name = "user_id", EmitDefaultValue = false)]
		public string UserId { get; set; }
		/// <summary>
		/// お客様のユーザID
		/// </summary>
		[DataMember(Order = 7, Name = "operator_id", EmitDefaultValue = false)]
		public string OperatorId { get; set; }
		/// <summary>
		/// アカウント名（苗字）。
		/// </summary>
		[DataMember(Order = 8, Name = "user_last_name", EmitDefaultValue = false)]
		public string UserLastName { get; set; }
		/// <summary>
		/// アカウント名（名前）。
		/// </summary>
		[DataMember(Order = 9, Name = "user_first_name", EmitDefaultValue = false)]
		public string UserFirstName { get; set; }
		/// <summary>
		/// アカウント名（苗字カナ）。
		/// </summary>
		[DataMember(Order = 10, Name = "user_last_name_kana", EmitDefaultValue = false)]
		public string UserLastNameKana { get; set; }
		/// <summary>
		/// アカウント名（名前カナ）。
		/// </summary>
		[DataMember(Order = 11, Name = "user_first_name_kana", EmitDefaultValue = false)]
		public string UserFirstNameKana { get; set; }
		/// <summary>
		/// ニックネーム。
		/// </summary>
		[DataMember(Order = 12, Name = "nickname", EmitDefaultValue = false)]
		public string NickName { get; set; }
		/// <summary>
		/// パスワード変更可能フラグ。
		/// </summary>
		[DataMember(Order = 13, Name = "can_update", EmitDefaultValue = false)]
		public int? CanUpdate { get; set; }
		/// <summary>
		/// パスワード有効期限フラグ。
		/// </summary>
		[DataMember(Order = 14, Name = "pw_expiration", EmitDefaultValue = false)]
		public int? PasswordExpiration { get; set; }
		/// <summary>
		/// パスワード有効期限残日数。
		/// </summary>
		[DataMember(Order = 15, Name = "pw_remaind_days", EmitDefaultValue = false)]
		public int? PasswordExpirationDays { get; set; }
		/// <summary>
		/// 契約情報。
		/// </summary>
		[DataMember(Order = 16, Name = "contract_info_list", EmitDefaultValue = false)]
		public ContractList ContractList { get; set; }
		/// <summary>
		/// お客様の事業者情報。
		/// </summary>
		[DataMember(Order = 17, Name = "bns_grp", EmitDefaultValue = false)]
		public BnsGrp BnsGrp { get; set; }
		/// <summary>
		/// アドバイザー契約情報。
		/// </summary>
		[DataMember(Order = 18, Name = "adviser_contract_list", EmitDefaultValue = false)]
		public AdviserContractList AdviserContractList { get; set; }
	}
	#endregion

	#region ContractListクラス
	/// <summary>
	/// 契約情報リストクラス
	/// </summary>
	[CollectionDataContract(Name = "contract_info_list", Namespace = "", ItemName = "contract_info")]
	public class ContractList : System.Collections.Generic.List<ContractInfo>
	{
	}
	#endregion

	#region ContractInfoクラス
	/// <summary>
	/// 契約情報クラス
	/// </summary>
	[DataContract(Name = "contract_info", Namespace = "")]
	public class ContractInfo
	{
		/// <summary>
		/// 契約対象種別。
		/// </summary>
		[DataMember(Order = 0, Name = "type", EmitDefaultValue = false)]
		public string Type { get; set; }
		/// <summary>
		/// サービスID。(ビーマークカード情報はBのみ)
		/// </summary>
		[DataMember(Order = 1, Name = "svc_id", EmitDefaultValue = false)]
		public string SvcId { get; set; }
		/// <summary>
		/// メニューID。(ビーマークカード情報はB時のみ取得)
		/// </summary>
		[DataMember(Order = 2, Name = "svc_menu_id", EmitDefaultValue = false)]
		public string SvcMenuId { get; set; }
		/// <summary>
		/// 契約サービスID
		/// </summary>
		[DataMember(Order = 3, Name = "svc_contract_id", EmitDefaultValue = false)]
		public string SvcContractId { get; set; }
		/// <summary>
		/// 契約ステータス。
		/// </summary>
		[DataMember(Order = 4, Name = "status", EmitDefaultValue = false)]
		public int? Status { get; set; }
		/// <summary>
		/// 契約カテゴリ。
		/// </summary>
		[DataMember(Order = 5, Name = "contract_category", EmitDefaultValue = false)]
		public int? ContractCategory { get; set; }
		/// <summary>
		/// 契約種別。
		/// </summary>
		[DataMember(Order = 6, Name = "contract_type", EmitDefaultValue = false)]
		public int? ContractType { get; set; }
		/// <summary>
		/// 契約ユーザー種別。
		/// </summary>
		[DataMember(Order = 7, Name = "contract_user_type", EmitDefaultValue = false)]
		public int? ContractUserType { get; set; }
		/// <summary>
		/// 利用期間。
		/// </summary>
		[DataMember(Order = 8, Name = "free_term", EmitDefaultValue = false)]
		public string FreeTerm { get; set; }
		/// <summary>
		/// 月額。
		/// </summary>
		[DataMember(Order = 9, Name = "campaign_flag", EmitDefaultValue = false)]
		public int? CampaignFlag { get; set; }
		/// <summary>
		/// 上記の契約日時。
		/// </summary>
		[DataMember(Order = 10, Name = "chrg_contract_datetime", EmitDefaultValue = false)]
		public string ChrgContractDatetime { get; set; }
		/// <summary>
		/// 勘定科目数。
		/// </summary>
		[DataMember(Order = 11, Name = "account_num", EmitDefaultValue = false)]
		public int? AccountNum { get; set; }
		/// <summary>
		/// 利用限度タイプ。
		/// </summary>
		[DataMember(Order = 12, Name = "support_type", EmitDefaultValue = false)]
		public string SupportType { get; set; }
		/// <summary>
		/// 利用限度ステータス。
		/// </summary>
		[DataMember(Order = 13, Name = "support_status", EmitDefaultValue = false)]
		public int? SupportStatus { get; set; }
		/// <summary>
		/// 利用限度値メッセージ。
		/// </summary>
		[DataMember(Order = 14, Name = "support_msg", EmitDefaultValue = false)]
		public string SupportMsg { get; set; }
		/// <summary>
		/// 利用限度残数(至急タイプの場合、"∞"を返却）
		/// </summary>
		[DataMember(Order = 15, Name = "support_limit", EmitDefaultValue = false)]
		public string SupportLimit { get; set; }
		/// <summary>
		/// 製品種別
		/// </summary>
		[DataMember(Order = 16, Name = "product_type", EmitDefaultValue = false)]
		public int? ProductType { get; set; }
	}
	#endregion

	#region BnsGrpクラス
	/// <summary>
	/// 事業者情報クラス
	/// </summary>
	[DataContract(Name = "bns_grp", Namespace = "")]
	public class BnsGrp
	{
		/// <summary>
		/// DB上のtypeフィールド値（NULLの場合は存在しないフィールド）
		/// </summary>
		[DataMember(Order = 0, Name = "type", EmitDefaultValue = false)]
		public string type { get; set; }
		/// <summary>
		/// 会社情報ID
		/// </summary>
		[DataMember(Order = 1, Name = "bns_grp_id", EmitDefaultValue = false)]
		public string BnsGrpId { get; set; }
		/// <summary>
		/// 会社名
		/// </summary>
		[DataMember(Order = 2, Name = "bns_grp_name", EmitDefaultValue = false)]
		public string BnsGrpName { get; set; }
		/// <summary>
		/// 会社名カナ
		/// </summary>
		[DataMember(Order = 3, Name = "bns_grp_name_kana", EmitDefaultValue = false)]
		public string BnsGrpNameKana { get; set; }
		/// <summary>
		/// 郵便番号
		/// </summary>
		[DataMember(Order = 4, Name = "post", EmitDefaultValue = false)]
		public string PostalCode { get; set; }
		/// <summary>
		/// 都道府県コード
		/// </summary>
		[DataMember(Order = 5, Name = "prefecture_cd", EmitDefaultValue = false)]
		public int? PrefCode { get; set; }
		/// <summary>
		/// 市区町村郡
		/// </summary>
		[DataMember(Order = 6, Name = "address1", EmitDefaultValue = false)]
		public string Address1 { get; set; }
		/// <summary>
		/// 番地
		/// </summary>
		[DataMember(Order = 7, Name = "address2", EmitDefaultValue = false)]
		public string Address2 { get; set; }
		/// <summary>
		/// 電話番号
		/// </summary>
		[DataMember(Order = 8, Name = "tel", EmitDefaultValue = false)]
		public string Tel { get; set; }
		/// <summary>
		/// FAX
		/// </summary>
		[DataMember(Order = 9, Name = "fax", EmitDefaultValue = false)]
		public string Fax { get; set; }
		/// <summary>
		/// 会計事務所情報
		/// </summary>
		[DataMember(Order = 10, Name = "ptnr_info", EmitDefaultValue = false)]
		public int? PartnerInfo { get; set; }
		/// <summary>
		/// 業種タイプID
		/// </summary>
		[DataMember(Order = 11, Name = "business_category_type_id", EmitDefaultValue = false)]
		public int? BusinessCategoryTypeId { get; set; }
		/// <summary>
		/// 業種タイプ名
		/// </summary>
		[DataMember(Order = 12, Name = "business_category_type_name", EmitDefaultValue = false)]
		public string BusinessCategoryTypeName { get; set; }
		/// <summary>
		/// 業種サブタイプID
		/// </summary>
		[DataMember(Order = 13, Name = "business_category_subtype_id", EmitDefaultValue = false)]
		public int? BusinessCategorySubTypeId { get; set; }
		/// <summary>
		/// 業種サブタイプ名
		/// </summary>
		[DataMember(Order = 14, Name = "business_category_subtype_name", EmitDefaultValue = false)]
		public string BusinessCategorySubTypeName { get; set; }
	}
	#endregion

	#region AdviserContractListクラス
	/// <summary>
	/// アドバイザー契約情報リストクラス
	/// </summary>
	[CollectionDataContract(Name = "adviser_contract_list", Namespace = "", ItemName = "adviser_contract")]
	public class AdviserContractList : System.Collections.Generic.List<AdviserContract>
	{
	}
	#endregion

	#region AdviserContractクラス
	/// <summary>
	/// アドバイザー契約情報クラス
	/// </summary>
	[DataContract(Name = "adviser_contract", Namespace = "")]
	public class AdviserContract
	{
		/// <summary>
		/// 契約情報。
		/// </summary>
		[DataMember(Order = 0, Name = "svc_contract", EmitDefaultValue = false)]
		public SvcContract SvcContract { get; set; }
		/// <summary>
		/// 事業者情報。
		/// </summary>
		[DataMember(Order = 1, Name = "bns_grp", EmitDefaultValue = false)]
		public BnsGrp BnsGrp { get; set; }
	}
	#endregion

	#region SvcContractクラス
	/// <summary>
	/// 契約情報クラス
	/// </summary>
	[DataContract(Name = "svc_contract", Namespace = "")]
	public class SvcContract
	{
		/// <summary>
		/// 契約対象種別。
		/// </summary>
		[DataMember(Order = 0, Name = "type", EmitDefaultValue = false)]
		public string Type { get; set; }
		/// <summary>
		/// サービスID。
		/// </summary>
		[DataMember(Order = 1, Name = "svc_id", EmitDefaultValue = false)]
		public string SvcId { get; set; }
		/// <summary>
		/// メニューID。
		/// </summary>
		[DataMember(Order = 2, Name = "svc_menu_id", EmitDefaultValue = false)]
		public string SvcMenuId { get; set; }
		/// <summary>
		/// 契約サービスID
		/// </summary>
		[DataMember(Order = 3, Name = "svc_contract_id", EmitDefaultValue = false)]
		public string SvcContractId { get; set; }
		/// <summary>
		/// 契約ステータス。
		/// </summary>
		[DataMember(Order = 4, Name = "status", EmitDefaultValue = false)]
		public int? Status { get; set; }
		/// <summary>
		/// 契約カテゴリ。
		/// </summary>
		[DataMember(Order = 5, Name = "contract_category", EmitDefaultValue = false)]
		public int? ContractCategory { get; set; }
		/// <summary>
		/// 契約種別。
		/// </summary>
		[DataMember(Order = 6, Name = "contract_type", EmitDefaultValue = false)]
		public int? ContractType { get; set; }
		/// <summary>
		/// 利用期間。
		/// </summary>
		[DataMember(Order = 7, Name = "free_term", EmitDefaultValue = false)]
		public string FreeTerm { get; set; }
		/// <summary>
		/// 月額。
		/// </summary>
		[DataMember(Order = 8, Name = "campaign_flag", EmitDefaultValue = false)]
		public int? CampaignFlag { get; set; }
		/// <summary>
		/// 上記の契約日時。
		/// </summary>
		[DataMember(Order = 9, Name = "chrg_contract_datetime", EmitDefaultValue = false)]
		public string ChrgContractDatetime { get; set; }
		/// <summary>
		/// 勘定科目数。
		/// </summary>
		[DataMember(Order = 10, Name = "account_num", EmitDefaultValue = false)]
		public int? AccountNum { get; set; }
		/// <summary>
		/// 利用限度タイプ。
		/// </summary>
		[DataMember(Order = 11, Name = "support_type", EmitDefaultValue = false)]
		public string SupportType { get; set; }
		/// <summary>
		/// 利用限度ステータス。
		/// </summary>
		[DataMember(Order = 12, Name = "support_status", EmitDefaultValue = false)]
		public int? SupportStatus { get; set; }
		/// <summary>
		/// 利用限度値メッセージ。
		/// </summary>
		[DataMember(Order = 13, Name = "support_msg", EmitDefaultValue = false)]
		public string SupportMsg { get; set; }
		/// <summary>
		/// 利用限度残数(至急タイプの場合、"∞"を返却）
		/// </summary>
		[DataMember(Order = 14, Name = "support_limit", EmitDefaultValue = false)]
		public string SupportLimit { get; set; }
		/// <summary>
		/// 製品種別
		/// </summary>
		[DataMember(Order = 15, Name = "product_type", EmitDefaultValue = false)]
		public int? ProductType { get; set; }
	}
	#endregion
}
