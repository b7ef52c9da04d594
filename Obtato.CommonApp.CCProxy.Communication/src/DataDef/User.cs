using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザ情報クラス
    /// </summary>
    [DataContract(Namespace = "", Name = "user")]
    public class User
    {
        /// <summary>
        /// ユーザID
        /// </summary>
        [DataMember(Order = 0, Name = "user_id", EmitDefaultValue = false)]
        public string UserId { get; set; }

        /// <summary>
        /// ログインID
        /// </summary>
        [DataMember(Order = 1, Name = "obtato_id", EmitDefaultValue = false)]
        public string ObtatoId { get; set; }

        /// <summary>
        /// ニックネーム
        /// </summary>
        [DataMember(Order = 2, Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// ユーザ氏名（姓）
        /// </summary>
        [DataMember(Order = 3, Name = "user_last_name", EmitDefaultValue = false)]
        public string UserLastName { get; set; }

        /// <summary>
        /// ユーザ氏名（名）
        /// </summary>
        [DataMember(Order = 4, Name = "user_first_name", EmitDefaultValue = false)]
        public string UserFirstName { get; set; }

        /// <summary>
        /// ユーザ氏名カナ（姓）
        /// </summary>
        [DataMember(Order = 5, Name = "user_last_name_kana", EmitDefaultValue = false)]
        public string UserLastNameKana { get; set; }

        /// <summary>
        /// ユーザ氏名カナ（名）
        /// </summary>
        [DataMember(Order = 6, Name = "user_first_name_kana", EmitDefaultValue = false)]
        public string UserFirstNameKana { get; set; }

        /// <summary>
        /// 顧客区分
        /// </summary>
        [DataMember(Order = 7, Name = "customer_class", EmitDefaultValue = false)]
        public string CustomerClass { get; set; }

        /// <summary>
        /// 権限
        /// </summary>
        [DataMember(Order = 8, Name = "authority", EmitDefaultValue = false)]
        public string Authority { get; set; }

        /// <summary>
        /// 認証用ID
        /// </summary>
        [DataMember(Order = 9, Name = "auth_id", EmitDefaultValue = false)]
        public string AuthId { get; set; }

        /// <summary>
        /// 認証用ID取得フラグ
        /// </summary>
        [DataMember(Order = 10, Name = "auth_flg", EmitDefaultValue = false)]
        public string AuthFlg { get; set; }

        /// <summary>
        /// 猶予期間終了フラグ
        /// </summary>
        [DataMember(Order = 11, Name = "grace_expire_flag", EmitDefaultValue = false)]
        public string GraceExpireFlag { get; set; }

        /// <summary>
        /// リダイレクトURL
        /// </summary>
        [DataMember(Order = 12, Name = "redirect_url", EmitDefaultValue = false)]
        public string RedirectUrl { get; set; }
    }
}
