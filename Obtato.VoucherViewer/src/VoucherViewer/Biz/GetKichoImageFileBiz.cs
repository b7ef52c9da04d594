/*
 * Asks a server endpoint for the presigned download URLs of one voucher's images and turns the
 * reply into a GetKichoImageFileResult. GetKichoImageFile posts a JSON body of office token,
 * office name and voucher GUID, sending the shared access token and a custom User-Agent. It then
 * either stores the non-blank URLs or maps the failure through the static tables to a message,
 * reload and retry flags, and a contact link. Execute makes one attempt and, only for 403 or 500,
 * one more with a fresh Result, first refreshing the access token on 403. The final Result, not a
 * return value, carries the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Common.WebHttp;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;

namespace Obtato.VoucherViewer.Biz
{
    public class GetKichoImageFileBiz
    {
        private static readonly int TimeoutSec = CallJBoss.SmartTimeoutSec;

        /// <summary>
        /// お問い合わせページへのリンクを表示するエラーメッセージ一覧
        /// </summary>
        private static readonly HashSet<string> MessagesWithCustomerCenterLink = new HashSet<string>
        {
            VoucherViewerConstants.M030,
            VoucherViewerConstants.M031,
            VoucherViewerConstants.M035,
            VoucherViewerConstants.M036,
            VoucherViewerConstants.M037,
            VoucherViewerConstants.M039
        };

        /// <summary>
        /// 接続エラーとして扱うWebExceptionStatus
        /// </summary>
        private static readonly HashSet<WebExceptionStatus> ConnectionErrors = new HashSet<WebExceptionStatus>
        {
            WebExceptionStatus.ConnectFailure,
            WebExceptionStatus.NameResolutionFailure,
            WebExceptionStatus.ProxyNameResolutionFailure,
            WebExceptionStatus.SendFailure,
            WebExceptionStatus.ReceiveFailure,
            WebExceptionStatus.ConnectionClosed
        };

        /// <summary>
        /// サーバー定義のエラーコードからM番号メッセージへのマッピング
        /// </summary>
        private static readonly Dictionary<string, string> ErrorCodeMessages = new Dictionary<string, string>
        {
            { "VALIDATION_ERROR", VoucherViewerConstants.M030 },
            { "AEWARN101", VoucherViewerConstants.M031 },
            { "AEWARN102", VoucherViewerConstants.M031 },
            { "AEWARN103", VoucherViewerConstants.M031 },
            { "AEWARN104", VoucherViewerConstants.M032 },
            { "AEWARN106", VoucherViewerConstants.M034 },
            { "AEWARN108", VoucherViewerConstants.M036 },
            { "AEWARN105", VoucherViewerConstants.M033 },
            { "AEWARN107", VoucherViewerConstants.M035 },
            { "AEWARN109", VoucherViewerConstants.M037 },
            { "AEWARN110", VoucherViewerConstants.M038 },
            { "UNKNOWN_ERROR", VoucherViewerConstants.M039 }
        };

        /// <summary>
        /// HTTPステータスコードからデフォルトメッセージへのマッピング
        /// </summary>
        private static readonly Dictionary<HttpStatusCode, string> DefaultMessagesStatusCode = new Dictionary<HttpStatusCode, string>
        {
            { HttpStatusCode.BadRequest, VoucherViewerConstants.M030 },
            { HttpStatusCode.Unauthorized, VoucherViewerConstants.M031 },
            { HttpStatusCode.Forbidden, VoucherViewerConstants.M036 },
            { HttpStatusCode.NotFound, VoucherViewerConstants.M035 },
            { HttpStatusCode.InternalServerError, VoucherViewerConstants.M039 }
        };

        public Guid JigyoshoToken { get; set; }
        public string JigyoshoName { get; set; }
        public Guid VoucherGuid { get; set; }

        public OpeLogging OperationLogging { get; set; }

        public GetKichoImageFileResult Result { get; set; }

        public GetKichoImageFileBiz()
        {
            Result = new GetKichoImageFileResult();
        }

        /// <summary>
        /// Callers read Result after this returns. Because Result is replaced before a second
        /// attempt, a reference taken earlier can be stale.
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(345, 1), "記帳代行の画像情報取得処理を開始します。");

            try
            {
                if (GetKichoImageFile())
                {
                    return;
                }

                // Only SetApiErrorResult can set this to true, and only for 403 or 500. Every
                // other failure, including thrown non-web exceptions, ends after one attempt.
                if (!Result.IsRetryable)
                {
                    return;
                }

                Logger.Instance.Debug(new MaintenanceCode(345, 5), "記帳代行の画像情報の再取得を行います。");
                if (Result.StatusCode == HttpStatusCode.Forbidden)
                {
                    // The second request re-reads the token from the shared view model, so a
                    // refreshed token is the one it sends.
                    RefreshAccessToken();
                }
                // A fresh result clears the flags, link and status left by the first failure. The
                // second attempt's outcome is final whatever it is.
                Result = new GetKichoImageFileResult();
                GetKichoImageFile();
            }
            finally
            {
                // Resets the response stopwatch on every exit, including after a thrown exception.
                OperationLogging?.ResetStopwatch(OpeLogging.StopwatchType.GetKichoImageResponse);
                Logger.Instance.Debug(new MaintenanceCode(345, 2), "記帳代行の画像情報取得処理が完了しました。");
            }
        }

        /// <summary>
        /// Returns true only when at least one usable URL was stored; every false return leaves an
        /// error in Result. Web failures arrive either as a CDWebException or as a non-200
        /// response, and both go through SetApiErrorResult, using the server's error code if the
        /// body holds one.
        /// </summary>
        private bool GetKichoImageFile()
        {
            try
            {
                // Checked before any request is made; a blank office name is neither retryable nor
                // reloadable.
                if (string.IsNullOrWhiteSpace(JigyoshoName))
                {
                    Result.HasError = true;
                    Result.ErrorDetail = VoucherViewerConstants.M005;
                    Result.IsRetryable = false;
                    Result.CanReloadFlag = false;
                    Logger.Instance.Error("記帳代行の画像情報取得: 事業所名(officeName)が未設定です。");
                    return false;
                }

                string url = UrlManager.GetKichoImageFileUrl;
                string contentType = "application/json";
                string method = "POST";
                byte[] requestBody = JsonUtility.ToJsonByteArray(CreateRequestDto());
                // Read on each attempt, so a token replaced by RefreshAccessToken is picked up by
                // the retry.
                string accessToken = MainWindowViewModel.SharedVM.AccessToken;

                Logger.Instance.Debug(new MaintenanceCode(345, 3), string.Format("記帳代行の画像情報取得開始[取引ID：{0}]", VoucherGuid));
                OperationLogging?.StartStopwatch(OpeLogging.StopwatchType.GetKichoImageResponse);

                var additionalHeaders = new Dictionary<string, string>
                {
                    ["User-Agent"] = CreateUserAgent()
                };

                using (var callJBoss = new CallJBoss())
                using (var httpRes = callJBoss.GetWebResponse(url, contentType, method, accessToken, additionalHeaders, requestBody, TimeoutSec) as HttpWebResponse)
                using (var reader = new StreamReader(httpRes.GetResponseStream(), Encoding.UTF8))
                {
                    string responseText = reader.ReadToEnd();

                    // Stopped after the body is read, for error responses as well as for 200.
                    OperationLogging?.StopStopwatch(OpeLogging.StopwatchType.GetKichoImageResponse, 0);
                    Logger.Instance.Debug(new MaintenanceCode(345, 4), "記帳代行の画像情報取得完了。");

                    if (httpRes.StatusCode != HttpStatusCode.OK)
                    {
                        // For example, a 403 whose body has error code AEWARN104 gives M032,
                        // because the code table is consulted before the status table; the same
                        // 403 with no readable code gives M036.
                        SetApiErrorResult(httpRes.StatusCode, (WebExceptionStatus?)null, GetErrorCode(responseText));
                        Logger.Instance.Error(string.Format("記帳代行の画像情報取得に失敗しました。[ステータス:{0}]", httpRes.StatusCode));
                        return false;
                    }

                    return ParseResponse(responseText);
                }
            }
            catch (CDWebException ex)
            {
                Logger.Instance.Error(string.Format("記帳代行の画像情報取得処理中にエラーが発生しました。[ステータス:{0}]", ex.Status), ex);
                SetApiErrorResult(ex.StatusCode, ex.Status, GetErrorCode(ex.ResponseBody));
                return false;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("記帳代行の画像情報取得処理中にエラーが発生しました。", ex);
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
                // CanReloadFlag keeps its current value, which is false on a fresh Result.
                Result.IsRetryable = false;
                return false;
            }
        }

        private Json.RequestDto CreateRequestDto()
        {
            return new Json.RequestDto
            {
                officeToken = JigyoshoToken.ToString(),
                officeName = JigyoshoName ?? string.Empty,
                voucherGuid = VoucherGuid.ToString()
            };
        }

        private static string CreateUserAgent()
        {
            Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // ToString(3) keeps the major, minor and build numbers; the value falls back to 0.0.0
            // when no version is available.
            string productVersion = assemblyVersion != null ? assemblyVersion.ToString(3) : "0.0.0";

            Version osVersion = Environment.OSVersion.Version;
            string osComponent = string.Format("Windows NT {0}.{1}", osVersion.Major, osVersion.Minor);
            string archComponent = Environment.Is64BitOperatingSystem ? "Win64; x64" : "Win32; x86";

            return string.Format(
                "Obtato.VoucherViewer/{0} ({1}; {2}) .NET/4.8 WebRequest/4.8",
                productVersion, osComponent, archComponent);
        }

        /// <summary>
        /// Sorts a 200 reply into three outcomes: unparsable, a business error carried in the error
        /// object, or a URL list.
        /// </summary>
        private bool ParseResponse(string responseText)
        {
            Json.ResponseDto dto = JsonUtility.ToClassData<Json.ResponseDto>(responseText);
            if (dto == null)
            {
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
                Result.IsRetryable = false;
                Logger.Instance.Error("記帳代行の画像情報レスポンスの解析に失敗しました。");
                return false;
            }

            if (dto.error != null && !string.IsNullOrEmpty(dto.error.code))
            {
                // A business error inside a 200 reply is recorded with status OK, so it is neither
                // reloadable nor retryable. Its message comes from the code table, or else M005,
                // because OK is not in the status table.
                SetApiErrorResult(HttpStatusCode.OK, (WebExceptionStatus?)null, dto.error.code);
                Logger.Instance.Error(string.Format("記帳代行の画像情報取得で業務エラーが発生しました。[コード:{0}]", dto.error.code));
                return false;
            }

            // Blank and null entries are dropped, so ["u1", "", null] becomes ["u1"]. A missing
            // data or presignedUrl field yields null.
            List<string> presignedUrls = dto.data?.presignedUrl?.Where(u => !string.IsNullOrWhiteSpace(u)).ToList();

            // An array made up only of blank entries counts as no URLs.
            if (presignedUrls == null || presignedUrls.Count == 0)
            {
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
                Result.IsRetryable = false;
                Logger.Instance.Error("記帳代行の画像DL用URLが取得できませんでした。");
                return false;
            }

            Result.PresignedUrlList = presignedUrls;
            return true;
        }

        /// <summary>
        /// APIエラーのGetKichoImageFileResult共通設定
        /// </summary>
        private void SetApiErrorResult(HttpStatusCode? statusCode, WebExceptionStatus? webStatus, string errorCode)
        {
            // The status is stored so that Execute can tell whether a failure was a 403 when
            // deciding to refresh the token.
            Result.HasError = true;
            Result.StatusCode = statusCode;
            Result.ErrorDetail = GetErrorMessage(statusCode, errorCode, webStatus);
            Result.CanReloadFlag = IsReloadable(statusCode, webStatus);
            Result.IsRetryable = IsRetryable(statusCode);

            // メッセージによってページリンクを利用するかどうかのフラグを設定
            if (MessagesWithCustomerCenterLink.Contains(Result.ErrorDetail))
            {
                // Shown whenever the final message is in MessagesWithCustomerCenterLink, whether
                // it came from the code table or the status table; for example, a 404 with no code
                // gives M035 and shows the link.
                Result.KichoLinkUrl = "https://support.vendor.example/common/contact";
                Result.IsKichoLinkVisible = true;
            }
            else
            {
                // Cleared explicitly so the link state always matches the current message.
                Result.KichoLinkUrl = null;
                Result.IsKichoLinkVisible = false;
            }
        }

        /// <summary>
        /// Returns null for an empty body, unparsable JSON, or a body without error.code; the
        /// caller then falls back to the status table.
        /// </summary>
        private static string GetErrorCode(string responseBody)
        {
            if (string.IsNullOrEmpty(responseBody)) return null;
            try
            {
                Json.ResponseDto dto = JsonUtility.ToClassData<Json.ResponseDto>(responseBody);
                return dto?.error?.code;
            }
            catch
            {
                // JSONパース失敗時はエラーコード不明として扱う
                return null;
            }
        }

        /// <summary>
        /// Only 403 and 500 earn the single retry in Execute. A missing status or any other code
        /// returns false.
        /// </summary>
        private static bool IsRetryable(HttpStatusCode? statusCode)
        {
            if (statusCode == HttpStatusCode.Forbidden ||
                statusCode == HttpStatusCode.InternalServerError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows reload for a timeout or for 401, 403 and 500. A 401 is reloadable but not
        /// retryable, so it gets no automatic second attempt.
        /// </summary>
        private static bool IsReloadable(HttpStatusCode? statusCode, WebExceptionStatus? webStatus)
        {
            if (webStatus == WebExceptionStatus.Timeout)
            {
                return true;
            }

            if (statusCode == HttpStatusCode.Unauthorized ||
                statusCode == HttpStatusCode.Forbidden ||
                statusCode == HttpStatusCode.InternalServerError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the current token when MMFUtil returns null or empty, so the retry then sends the
        /// old one again.
        /// </summary>
        private static void RefreshAccessToken()
        {
            string newToken = MMFUtil.GetAccessToken();
            if (!string.IsNullOrEmpty(newToken))
            {
                MainWindowViewModel.SharedVM.AccessToken = newToken;
            }
        }

        /// <summary>
        /// Checks in order: timeout, connection-level status, server error code, HTTP status, then
        /// M005. For example, a 500 with code VALIDATION_ERROR gives M030 rather than the status
        /// default M039.
        /// </summary>
        private static string GetErrorMessage(HttpStatusCode? statusCode, string errorCode, WebExceptionStatus? webStatus)
        {
            if (webStatus == WebExceptionStatus.Timeout)
            {
                return VoucherViewerConstants.M003;
            }

            if (webStatus.HasValue && ConnectionErrors.Contains(webStatus.Value))
            {
                return VoucherViewerConstants.M004;
            }

            // サーバー定義のエラーコードからメッセージを取得
            if (errorCode != null && ErrorCodeMessages.TryGetValue(errorCode, out var message))
            {
                return message;
            }

            // HTTPステータスコードからデフォルトメッセージを取得
            if (statusCode.HasValue && DefaultMessagesStatusCode.TryGetValue(statusCode.Value, out var defaultMessage))
            {
                return defaultMessage;
            }

            return VoucherViewerConstants.M005;
        }

        /// <summary>
        /// Filled by GetKichoImageFile. PresignedUrlList stays null unless the call succeeded.
        /// </summary>
        public class GetKichoImageFileResult
        {
            public bool HasError { get; set; }
            public string ErrorDetail { get; set; }
            public List<string> PresignedUrlList { get; set; }
            public bool CanReloadFlag { get; set; }
            public bool IsRetryable { get; set; }
            /// <summary>
            /// Null when no status code was available, and OK for business errors carried in a 200
            /// reply.
            /// </summary>
            public HttpStatusCode? StatusCode { get; set; }
            public bool IsKichoLinkVisible { get; set; }
            public string KichoLinkUrl { get; set; }
        }

        #region JSON DTO

        /// <summary>
        /// The DataMember names give the JSON keys. Of the reply, only data.presignedUrl and
        /// error.code are read in this class.
        /// </summary>
        private static class Json
        {
            [DataContract]
            public class RequestDto
            {
                [DataMember(Name = "officeToken")]
                public string officeToken { get; set; }

                [DataMember(Name = "officeName")]
                public string officeName { get; set; }

                [DataMember(Name = "voucherGuid")]
                public string voucherGuid { get; set; }
            }

            [DataContract]
            public class ResponseDto
            {
                [DataMember(Name = "data")]
                public DataDto data { get; set; }

                [DataMember(Name = "error")]
                public ErrorDto error { get; set; }
            }

            [DataContract]
            public class DataDto
            {
                [DataMember(Name = "presignedUrl")]
                public string[] presignedUrl { get; set; }
            }

            [DataContract]
            public class ErrorDto
            {
                [DataMember(Name = "code")]
                public string code { get; set; }

                [DataMember(Name = "message")]
                public string message { get; set; }

                [DataMember(Name = "details")]
                public ErrorDetailDto[] details { get; set; }
            }

            [DataContract]
            public class ErrorDetailDto
            {
                [DataMember(Name = "field")]
                public string field { get; set; }

                [DataMember(Name = "constraints")]
                public string[] constraints { get; set; }
            }
        }

        #endregion
    }
}
