using System;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;

    /// <summary>
    /// Member names are lower case with underscores so they match the service's field names
    /// exactly. Renaming a member breaks the mapping.
    /// </summary>
    public class user_info
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// ユーザID
        /// データフォーマット: 半角数字10桁以下かつ0以外の値。
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string user_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 会員ID
        /// データフォーマット: 半角英数20桁以下かつ0以外の値。
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string obtato_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// オペレータID
        /// データフォーマット: 半角英数10桁以下かつ0以外の値。
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string operator_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 利用者氏名（姓）
        /// データフォーマット: 文字列16桁以下。空文字許容
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string user_last_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 利用者氏名（名前）
        /// データフォーマット: 文字列16桁以下。空文字許容
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string user_first_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 利用者氏名カナ（姓）
        /// データフォーマット: 文字列16桁以下。空文字許容
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string user_last_name_kana { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 利用者氏名カナ（名前）
        /// データフォーマット: 文字列16桁以下。空文字許容
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string user_first_name_kana { get; set; }

        /// <summary>
        /// ラベル: ※拡張項目
        /// 
        /// 項目名: 
        /// ニックネーム
        /// データフォーマット: 文字列20桁以下。空文字許容
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string nickname { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 更新権限
        /// データフォーマット: 0または1
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public Nullable<int> can_update { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 顧客区分
        /// データフォーマット: 英字
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string customer_class { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 権限情報
        /// データフォーマット: 0～9
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public Nullable<int> authority { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 権限ID
        /// データフォーマット: 英数字
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string auth_id { get; set; }

        /// <summary>
        /// ラベル: ※拡張項目
        /// 
        /// 項目名: 
        /// 権限フラグ
        /// データフォーマット: 0 or 1
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public Nullable<int> auth_flg { get; set; }

        /// <summary>
        /// ラベル: ※拡張項目
        /// 
        /// 項目名: 
        /// パスワード有効期限ステータス
        /// 必須: 
        /// </summary>
        [DataMember]
        public string pw_expiration { get; set; }

        /// <summary>
        /// ラベル: ※拡張項目
        /// 
        /// 項目名: 
        /// パスワード有効期限までの残り日数
        /// 必須: 
        /// </summary>
        [DataMember]
        public string pw_remaind_days { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 契約情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public contract_info_list contract_info_list { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 企業情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public bns_info bns_info { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業所契約情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public user_bns_data_list user_bns_data_list { get; set; }

        /// <summary>
        /// ラベル: （202米）クラウド経費の契約情報
        /// 
        /// 項目名: 
        /// ライセンス情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public service_licence_list service_licence_list { get; set; }

        /// <summary>
        /// ラベル: （202米）顧問先・自社事業所契約情報
        /// 
        /// 項目名: 
        /// 事業所契約情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public dest_list dest_list { get; set; }
    }
}
