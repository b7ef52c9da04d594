using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザ情報取得(アクセス権独自)APIレスポンスのDataContract定義
    /// </summary>
    [DataContract(Namespace = "")]
    public class UserInfoAccessRight
    {
        /// <summary>
        /// ステータスコード 
        /// </summary>
        [DataMember(Order = 0, Name = "code", EmitDefaultValue = true)]
        public string Code { get; set; }

        /// <summary>
        /// メッセージ 
        /// </summary>
        [DataMember(Order = 1, Name = "message", EmitDefaultValue = true)]
        public string Message { get; set; }

        /// <summary>
        /// 詳細メッセージ 
        /// </summary>
        [DataMember(Order = 2, Name = "message_detail", EmitDefaultValue = true)]
        public string MessageDetail { get; set; }

        /// <summary>
        /// ステータスコード
        /// </summary>
        [DataMember(Order = 3, Name = "status_code", EmitDefaultValue = true)]
        public string StatusCode { get; set; }

        /// <summary>
        /// リターンコード（エラー種別）
        /// </summary>
        [DataMember(Order = 4, Name = "bns_err_type", EmitDefaultValue = true)]
        public string BnsErrType { get; set; }

        /// <summary>
        /// 処理ID
        /// </summary>
        [DataMember(Order = 5, Name = "bns_err_id", EmitDefaultValue = true)]
        public string BnsErrId { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [DataMember(Order = 6, Name = "err_msg", EmitDefaultValue = true)]
        public string ErrMsg { get; set; }
        
        /// <summary>
        /// ユーザ情報 
        /// </summary>
        [DataMember(Order = 8, Name = "user_info", EmitDefaultValue = true)]
        public UInfoAR UserInfo { get; set; }
    }
}
