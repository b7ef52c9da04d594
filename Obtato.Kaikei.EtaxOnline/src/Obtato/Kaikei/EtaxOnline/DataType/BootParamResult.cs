/*
 * Wraps a boot-parameter HTTP outcome for COM callers. Create turns an EtaxOnlineWebApi.Response
 * into an EtaxOnlineResponse holding the request URL, the HTTP status and a module error code, and
 * pairs it with the session GUID that was sent. For HTTP 400 and 500 the body is parsed as an API
 * error and its code is mapped through a fixed table. For any other status the code the transport
 * layer already derived is used.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// ブートパラメータ結果
    /// </summary>
    [Guid("9D027084-4B05-4DA8-8A4B-F2353D4276AA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IBootParamResult))]
    [ComVisible(true)]
    public partial class BootParamResult : IBootParamResult
    {
        /// <summary>
        /// モジュール-e-Tax間のセッション管理ID
        /// </summary>
        [ComVisible(true)]
        public string SessionGuid { get; set; }

        /// <summary>
        /// e-Taxオンラインからのレスポンス
        /// </summary>
        [ComVisible(true)]
        public EtaxOnlineResponse Response { get; set; }

        internal static BootParamResult Create(EtaxOnlineWebApi.Response response, string sessionGuid)
        {
            // Only 400 and 500 bodies are parsed. ToDataObject returns null when the body cannot
            // be deserialized, and in that case the transport-level code is kept.
            var apiError = response.StatusCode == 400 || response.StatusCode == 500 ? response.ToDataObject<ApiErrorObject>() : null;
            // Example: a 500 whose body carries errorCode -3002 yields ErrorCode 2008, while a 201
            // keeps the transport code NoError, which is 0.
            return new BootParamResult {
                Response = new EtaxOnlineResponse {
                    RequestUrl = response.Request.Url,
                    HttpStatusCode = response.StatusCode,
                    ErrorCode = (int)(apiError != null ? ConvertApiErrorToErrorCode(apiError.ErrorInfo.ApiErrorCode) : response.ErrorCode)
                },
                SessionGuid = sessionGuid
            };
        }

        /// <summary>
        /// e-TaxオンラインのWEB APIエラーコードをCOM モジュールのエラーコードに変換する
        /// </summary>
        /// <param name="apiErrorCode"></param>
        /// <returns></returns>
        private static ErrorCode ConvertApiErrorToErrorCode(int apiErrorCode)
        {
            // Starts at E2999 so that an unmapped API code falls back to it.
            ErrorCode errorCode = ErrorCode.E2999;
            // Any int casts to WebApiErrorCode even when the value is undefined. A miss such as -7
            // makes TryGetValue set errorCode to default(ErrorCode), which is NoError, so the
            // value has to be reset to E2999 below.
            if (!ApiErrorCodeMap.TryGetValue((WebApiErrorCode)apiErrorCode, out errorCode)) {
                errorCode = ErrorCode.E2999;
            }
            return errorCode;
        }

        /// <summary>
        /// e-TaxオンラインのWEB APIエラーコードからモジュール側のエラーコードへの変換マップ
        /// </summary>
        private static readonly Dictionary<WebApiErrorCode, ErrorCode> ApiErrorCodeMap =
            new Dictionary<WebApiErrorCode, ErrorCode> {
                { WebApiErrorCode.BootParam_FileSizeIsZero, ErrorCode.E2000 },
                { WebApiErrorCode.BootParam_FileSizeIsExcess, ErrorCode.E2001 },
                { WebApiErrorCode.BootParam_InvalidXmlDeclaration, ErrorCode.E2002 },
                { WebApiErrorCode.BootParam_InvalidXtx, ErrorCode.E2003 },
                { WebApiErrorCode.BootParam_RequestParameterIsNull, ErrorCode.E2004 },
                { WebApiErrorCode.BootParam_InvalidExecutionMode, ErrorCode.E2005 },
                { WebApiErrorCode.BootParam_UnexpectedStorageFolderError, ErrorCode.E2006 },
                { WebApiErrorCode.BootParam_UnexpectedSaveError, ErrorCode.E2007 },
                { WebApiErrorCode.BootParam_GuidExisted, ErrorCode.E2008 },
            };
    }
}
