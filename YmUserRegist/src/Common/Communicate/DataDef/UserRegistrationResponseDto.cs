/*
 * Defines the data contract for the registration service's reply: a result code, messages, a
 * redirect URL and per-field errors, each holding details with a code and a message. Members
 * marked EmitDefaultValue=false are left out of serialized output when null.
 * UserRegistrationResultInfo reads Code to pick the status, Url on success and Errors on a
 * warning.
 */
using System.Runtime.Serialization;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{

    /// <summary>
    /// Top-level reply. Code is matched exactly against the literal codes in
    /// UserRegistrationResultInfo, and Errors is read only when Code is the warning code, so other
    /// replies may omit it.
    /// </summary>
    [DataContract]
    public class UserRegistrationResponseDto
    {
        /// <summary>
        /// 結果コード
        /// </summary>
        [DataMember(Name = "code", Order = 0, EmitDefaultValue = false)]
        public string Code { get; set; }
        /// <summary>
        /// メッセージ
        /// </summary>
        [DataMember(Name = "message", Order = 1, EmitDefaultValue = false)]
        public string Message { get; set; }
        /// <summary>
        /// メッセージ詳細
        /// </summary>
        [DataMember(Name = "message_detail", Order = 2, EmitDefaultValue = false)]
        public string MessageDetail { get; set; }
        /// <summary>
        /// リダイレクト先URL
        /// </summary>
        [DataMember(Name = "url", Order = 3, EmitDefaultValue = false)]
        public string  Url { get; set; }
        /// <summary>
        /// エラー情報
        /// </summary>
        [DataMember(Name = "errors", Order = 4, EmitDefaultValue = false)]
        public Error[]  Errors { get; set; }
    }

    /// <summary>
    /// エラー情報
    /// </summary>
    [DataContract]
    public class Error
    {
        /// <summary>
        /// フィールド名
        /// </summary>
        [DataMember(Name = "field_name", Order = 0, EmitDefaultValue = false)]
        public string FieldName { get; set; }
        /// <summary>
        /// エラー詳細
        /// </summary>
        [DataMember(Name = "details", Order = 1, EmitDefaultValue = false)]
        public ErrorDetail[] Details { get; set; }
    }

    /// <summary>
    /// エラー詳細
    /// </summary>
    [DataContract]
    public class ErrorDetail
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        [DataMember(Name = "error_code", Order = 0, EmitDefaultValue = false)]
        public string ErrorCode { get; set; }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [DataMember(Name = "error_message", Order = 1, EmitDefaultValue = false)]
        public string ErrorMesage { get; set; }
    }
}
