/*
 * Registers a new account. The form values from RegisterObtatoIDViewModel are serialized to JSON,
 * RSA-encrypted with the given public key, and POSTed as JSON together with the modulus. The reply
 * is parsed into RegisterObtatoIDResponseDto and turned into a RegisterObtatoIDResultInfo. That
 * constructor maps the response code to Status: SUCCESS and WARNING copy the messages, WARNING
 * also builds one ErrorField per reported field, and any other code is Error. Exceptions from
 * encryption, transport or parsing are returned as Error results and never leave Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Suggestion.Communicate.Util;
using Obtato.UserRegistration.Suggestion.Log;
using Obtato.UserRegistration.Suggestion.Properties;
using Obtato.UserRegistration.Suggestion.ViewModel;

namespace Obtato.UserRegistration.Suggestion.Communicate
{
    internal class RegisterObtatoIDBiz : WebHttpComBase
    {
        /// <summary>
        /// 接続待機時間（秒）
        /// </summary>
        private const int TIMEOUT = 180;

        /// <summary>
        /// 実行
        /// </summary>
        public RegisterObtatoIDResultInfo Execute(RegisterObtatoIDViewModel vm, string modulus, string exponent)
        {
            // The plaintext JSON is encrypted before sending. If RSAEncript fails, it logs and
            // rethrows, and the exception lands in the generic catch below as UnKnown.
            try
            {
                //パラメータ
                var request = JsonUtility.ToJsonString(new RegisterObtatoIDRequestDataDto(vm));
                //json-data
                var reqJsonData = JsonUtility.ToJsonByteArray(new RegisterObtatoIDRequestDto { PublicKey = modulus, Data = EncryptionUtility.RSAEncript(request, modulus, exponent) });
                var response = new RegisterObtatoIDResponseDto();
                using (var communicator = new CallJBoss())
                {
                    // Sent as a JSON POST with the same 180-second timeout used for the key
                    // request.
                    response = JsonUtility.ToClassData<RegisterObtatoIDResponseDto>(communicator.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, reqJsonData, TIMEOUT));
                }
                return new RegisterObtatoIDResultInfo(response);
            }
            catch (CDWebException we)
            {
                var type = WebApiErrorUtil.GetWebExceptionErrorType(we);
                // ErrorFieldList stays the empty list created by the parameterless constructor.
                return new RegisterObtatoIDResultInfo { Status = Status.Error, ErrorType = type };
            }
            catch (Exception)
            {
                var type = ErrorType.UnKnown;
                return new RegisterObtatoIDResultInfo { Status = Status.Error, ErrorType = type };
            }
        }
        
        /// <summary>
        /// サービスURL
        /// </summary>
        protected override string ServiceURL { get { return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_RegisterObtatoIDURL, String.Format("{0}{1}", Resources.ServiceURLRoot_izumo, Resources.RegisterObtatoIDURL)); } }
    }

    /// <summary>
    /// The outer envelope. public_key echoes the modulus string exactly as it was passed in, and
    /// data holds the Base64 ciphertext.
    /// </summary>
    [DataContract]
    public class RegisterObtatoIDRequestDto
    {
        [DataMember(Name = "public_key", Order = 1, EmitDefaultValue = false)]
        public string PublicKey { get; set; }

        [DataMember(Name = "data", Order = 2, EmitDefaultValue = false)]
        public string Data { get; set; }
    }

    [DataContract]
    internal class RegisterObtatoIDRequestDataDto
    {
        public RegisterObtatoIDRequestDataDto()
        {
        }

        /// <summary>
        /// Null inputs become "" rather than null. EmitDefaultValue false only omits null, so empty
        /// strings are still sent as keys.
        /// </summary>
        public RegisterObtatoIDRequestDataDto(RegisterObtatoIDViewModel vm)
        {
            ServiceId = "mypodt";
            UserLastName = vm.UserLastName.Input ?? "";
            UserFirstName = vm.UserFirstName.Input ?? "";
            ObtatoId = vm.ObtatoID.Input ?? "";
            Password = vm.Password.Input ?? "";
            // Only IsChecked equal to false gives 0; any other value, including null, gives 1.
            MailPermissionFlag = vm.IsMailPermited.IsChecked != false ? 1 : 0;
        }

        [DataMember(Name = "service_id", Order = 0, EmitDefaultValue = false)]
        public string ServiceId { get; set; }

        [DataMember(Name = "user_last_name", Order = 1, EmitDefaultValue = false)]
        public string UserLastName { get; set; }

        [DataMember(Name = "user_first_name", Order = 2, EmitDefaultValue = false)]
        public string UserFirstName { get; set; }

        [DataMember(Name = "obtato_id", Order = 3, EmitDefaultValue = false)]
        public string ObtatoId { get; set; }

        [DataMember(Name = "password", Order = 4, EmitDefaultValue = false)]
        public string Password { get; set; }

        /// <summary>
        /// EmitDefaultValue true here, so a flag of 0 is still written, unlike the string fields.
        /// </summary>
        [DataMember(Name = "mail_permission_flag", Order = 5, EmitDefaultValue = true)]
        public int MailPermissionFlag { get; set; }
    }
    
    [DataContract]
    internal class RegisterObtatoIDResponseDto
    {
        [DataMember(Name = "code", Order = 0, EmitDefaultValue = false)]
        public string Code { get; set; }

        [DataMember(Name = "message", Order = 1, EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "message_detail", Order = 2, EmitDefaultValue = false)]
        public string MessageDetail { get; set; }

        /// <summary>
        /// One entry per rejected field, each holding one or more coded details.
        /// </summary>
        [DataMember(Name = "errors", Order = 3, EmitDefaultValue = false)]
        public Error[] Errors { get; set; }

        [DataContract]
        public class Error
        {
            [DataMember(Name = "field_name", Order = 0, EmitDefaultValue = false)]
            public string FieldName { get; set; }

            [DataMember(Name = "details", Order = 1, EmitDefaultValue = false)]
            public ErrorDetail[] ErrorDetails { get; set; }
        }

        [DataContract]
        public class ErrorDetail
        {
            [DataMember(Name = "error_code", Order = 0, EmitDefaultValue = false)]
            public string ErrorCode { get; set; }
            
            [DataMember(Name = "error_message", Order = 1, EmitDefaultValue = false)]
            public string ErrorMessage { get; set; }
        }
    }

    internal class RegisterObtatoIDResultInfo
    {
        public Status Status { get; set; }

        /// <summary>
        /// エラータイプ
        /// エラーがない場合は、UnKnown
        /// </summary>
        public ErrorType ErrorType { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// メッセージの詳細
        /// </summary>
        public string MessageDetail { get; set; }

        /// <summary>
        /// エラーリスト
        /// </summary>
        public IEnumerable<ErrorField> ErrorFieldList { get; set; }

        /// <summary>
        /// Starting with an empty list means the error paths in Execute never hand out a null
        /// ErrorFieldList.
        /// </summary>
        public RegisterObtatoIDResultInfo()
        {
            ErrorFieldList = new List<ErrorField>();
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so ErrorFieldList is null
        /// unless the code is WARNING.
        /// </summary>
        public RegisterObtatoIDResultInfo(RegisterObtatoIDResponseDto response)
        {
            // Picks the numerically smallest non-empty error code for a field. Example: codes
            // "30", "12", "" give "30", then "12" because 30 > 12, and the empty code is skipped,
            // so the result is "12". A field with no details returns null. A field whose details
            // array is missing makes Count() throw, which the outer catch turns into Error.
            Func<RegisterObtatoIDResponseDto.Error, string> getErrCode = i =>
            {
                if (i == null || i.ErrorDetails.Count() == 0) return null;

                string errorDetail = null;
                foreach (RegisterObtatoIDResponseDto.ErrorDetail eItem in i.ErrorDetails)
                {
                    if (!String.IsNullOrEmpty(eItem.ErrorCode))
                    {
                        if (errorDetail == null)
                        {
                            errorDetail = eItem.ErrorCode;
                        }
                        else
                        {
                            int mCode = 0;
                            int eCode = 0;
                            bool mRes = int.TryParse(errorDetail, out mCode);
                            bool eRes = int.TryParse(eItem.ErrorCode, out eCode);
                            // If either code is not an integer, the code already held is kept. So
                            // a non-numeric first code such as "A1" survives every later
                            // comparison.
                            if (mRes && eRes)
                            {
                                // The comparison is strictly greater, so on a tie the earlier code
                                // stays.
                                if (mCode > eCode)
                                {
                                    errorDetail = eItem.ErrorCode;
                                }
                            }
                        }
                    }
                }
                return errorDetail;
            };

            try
            {
                // A missing reply is treated as an error, with no messages copied.
                if (response == null)
                {
                    Status = Status.Error;
                    ErrorType = ErrorType.UnKnown;
                    return;
                }

                // The codes are matched exactly and case-sensitively.
                switch (response.Code)
                {
                    case "SUCCESS":
                        Status = Status.Success;
                        ErrorType = ErrorType.UnKnown;
                        Message = response.Message;
                        MessageDetail = response.MessageDetail;
                        break;
                    case "WARNING":
                        Status = Status.Warning;
                        ErrorType = ErrorType.UnKnown;
                        Message = response.Message;
                        MessageDetail = response.MessageDetail;
                        List<ErrorField> errFieldList = new List<ErrorField>();
                        // A WARNING reply with no errors array throws here, and the catch turns
                        // the result into Error with a null ErrorFieldList.
                        foreach (var err in response.Errors)
                        {
                            // ErrorCode and ErrorMessage both come from the first detail whose
                            // code equals the chosen code. For example, details ("12", "Too
                            // short") and ("12", "Bad char") yield the message "Too short". A
                            // field with no usable code gets null for both.
                            errFieldList.Add(new ErrorField
                            {
                                FieldName = err.FieldName,
                                ErrorCode = getErrCode(err) == null ? null : err.ErrorDetails.Where(d => d.ErrorCode == getErrCode(err)).Select(s => s.ErrorCode).FirstOrDefault(),
                                ErrorMessage = getErrCode(err) == null ? null : err.ErrorDetails.Where(d => d.ErrorCode == getErrCode(err)).Select(s => s.ErrorMessage).FirstOrDefault()
                            });
                        }
                        ErrorFieldList = errFieldList;
                        break;
                    // Any other code, including null, is an error. Message and MessageDetail stay
                    // unset.
                    default:
                        Status = Status.Error;
                        ErrorType = ErrorType.UnKnown;
                        break;
                }
            }
            catch
            {
                // Any exception while mapping discards the partial result and reports UnKnown.
                Status = Status.Error;
                ErrorType = ErrorType.UnKnown;
                ErrorFieldList = null;
            }
        }
    }
    public class ErrorField
    {
        /// <summary>
        /// エラー項目フィールド
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
