/*
 * Fetches the server's RSA public key with a GET request and wraps the outcome in a
 * GetPublicKeyResultInfo. Execute sends an empty body through CallJBoss to ServiceURL with a
 * 180-second timeout and maps the JSON reply onto GetPublicKeyResponseDto. Failures come back as
 * an Error result, never as an exception: a CDWebException is classified by WebApiErrorUtil, and
 * anything else is UnKnown.
 */
using System;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Suggestion.Properties;

namespace Obtato.UserRegistration.Suggestion.Communicate
{
    public class GetPublicKeyBiz : WebHttpComBase
    {
        /// <summary>
        /// 接続待機時間（秒）
        /// </summary>
        private const int TIMEOUT = 180;

        /// <summary>
        /// 実行
        /// </summary>
        public GetPublicKeyResultInfo Execute()
        {
            try
            {
                var response = new GetPublicKeyResponseDto();
                // The communicator is disposed before the reply is wrapped, so only the parsed DTO
                // outlives the using block.
                using (var communicator = new CallJBoss())
                {
                    response = JsonUtility.ToClassData<GetPublicKeyResponseDto>(communicator.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, string.Empty, TIMEOUT));
                }
                return new GetPublicKeyResultInfo(response);
            }
            catch (CDWebException we)
            {
                var type = WebApiErrorUtil.GetWebExceptionErrorType(we);
                // Modules and Exponent are cleared, so an Error result carries no key material.
                return new GetPublicKeyResultInfo { Status = Status.Error, ErrorType = type, Modules = null, Exponent = null };
            }
            catch (Exception)
            {
                // Reached for any non-web failure, including a reply that does not parse as JSON.
                var type = ErrorType.UnKnown;
                return new GetPublicKeyResultInfo { Status = Status.Error, ErrorType = type, Modules = null, Exponent = null };
            }
        }

        /// <summary>
        /// サービスURL
        /// </summary>
        protected override string ServiceURL { get { return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_GetPublicKeyURL, String.Format("{0}{1}", Resources.ServiceURLRoot_izumo, Resources.GetPublicKeyURL)); } }
    }
    
    /// <summary>
    /// The JSON keys are "modules" and "exponent". With EmitDefaultValue false, a null property is
    /// left out when serialized.
    /// </summary>
    [DataContract]
    public class GetPublicKeyResponseDto
    {
        [DataMember(Name = "modules", Order = 1, EmitDefaultValue = false)]
        public string Modules { get; set; }

        [DataMember(Name = "exponent", Order = 2, EmitDefaultValue = false)]
        public string Exponent { get; set; }
    }
}
