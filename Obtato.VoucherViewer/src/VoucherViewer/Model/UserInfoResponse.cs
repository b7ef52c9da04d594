namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;

    /// <summary>
    /// Root of the user-information response. Only members marked DataMember are mapped.
    /// </summary>
    [DataContract]
    public class UserInfoResponse
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// エラー判別項目
        /// データフォーマット: 半角英数字
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// メッセージ
        /// データフォーマット: 文字列1000byte以内。文字コードUTF-8
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// メッセージ（詳細）
        /// データフォーマット: 文字列1000byte以内。文字コードUTF-8
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string message_detail { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// ステータスコード
        /// データフォーマット: 半角英数
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string status_code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// エラー種別
        /// データフォーマット: 英字2文字
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_err_type { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// エラーID
        /// データフォーマット: 半角英数
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_err_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// エラーメッセージ
        /// データフォーマット: 文字列
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string err_msg { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// エラー時に遷移するURL
        /// データフォーマット: 文字列
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string err_url { get; set; }

        /// <summary>
        /// ラベル: （1. ユーザ認証 (user_info)）
        /// 
        /// 項目名: 
        /// ユーザ認証情報取得
        /// 必須: 
        /// </summary>
        [DataMember]
        public user_info user_info { get; set; }
    }
}
