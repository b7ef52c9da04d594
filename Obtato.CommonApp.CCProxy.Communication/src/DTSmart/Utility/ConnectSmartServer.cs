/*
 * Sends requests to the SMART server to set up initial accounting and department data, and to
 * check, confirm and fetch pending vouchers and dealings. Each endpoint URL is read from an HKLM
 * registry value under the debug service URL key, with a resource default where one is given. Each
 * request opens its own CallJBossOnWorkerDomain in a using block and passes the access token and
 * the shared timeout. The JSON reply is parsed into a response DTO. A CDWebException becomes a DTO
 * with HasError set and error code 997 instead of being thrown, while other exceptions reach the
 * caller. RequestStayData and RequestDownloadDealingsResult chain these calls and report what they
 * find by setting bits in a StayDataState value the caller passes by ref.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    public class ConnectSmartServer : WebHttpComBase, IConnectSmartServer
    {
        /// <summary>
        /// Read once, when the type is first initialized, and shared by every request in this
        /// class, so a later change to the configured timeout is not seen until the process
        /// restarts.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();
        public static readonly string OfficeNameMismatchErrorCode = "E99999-127";
        public static readonly string LoginFailErrorCode = "OFFICE_CONFLICT_ERROR";
        public static readonly string NotSmartUserErrorCode = "NOT_SMART_USER";
        public static readonly string APINameInitialAccountingSetting = "API10100";
        /// <summary>
        /// Written into InitialAccountingSettingResponse.StatusCode whenever the PUT completes
        /// without a CDWebException, even when the parsed body has HasError set.
        /// </summary>
        public static readonly string StatusCode_OK = "2xx";

        #region IConnectSmartServerメンバ

        /// <summary>
        /// Reads the request body from jsonDataPath, chooses the endpoint, PUTs the JSON and copies
        /// the parsed SmartResponse into an InitialAccountingSettingResponse. The companyCheckFlag
        /// value always ends up in the query string.
        /// </summary>
        public InitialAccountingSettingResponse InitialAccountingSetting(string accessToken, string url, string jsonDataPath, bool companyCheckFlag = false, Version kaikeiVersion = null)
        {
            byte[] jsonData;
            try
            {
                // The file is read before any network call, so a missing or unreadable file throws
                // to the caller instead of producing an error response.
                jsonData = File.ReadAllBytes(jsonDataPath);
            }
            catch (Exception)
            {
                throw;
            }

            // kaikeiVersion decides which registry override is consulted, the V8 one or the
            // regular one. Each returns null when its value is absent.
            string serviceURL = DTSmartCommon.IsUseInitialAccountingSettingV8(kaikeiVersion) ? ServiceURL_InitialAccountingSettingV8 : this.ServiceURL_InitialAccountingSetting;
            url = serviceURL != null ? serviceURL : url;
            url += companyCheckFlag ? "?company_check_flag=true" : "?company_check_flag=false";

            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    SmartResponse initialAccountingSettingResp = JsonUtility.ToClassData<SmartResponse>(cJ.Execute(url, Resources.ContentType_Json, Resources.Method_Put, accessToken, jsonData, TimeoutSec));
                    // ErrorDetail is copied into both ErrorDetail and InternalErrorMessage.
                    // StatusCode gets the fixed success text, not the real HTTP status.
                    return new InitialAccountingSettingResponse
                    {
                        ErrorCode = initialAccountingSettingResp.ErrorCode,
                        ErrorDetail = initialAccountingSettingResp.ErrorDetail,
                        HasError = initialAccountingSettingResp.HasError,
                        StatusCode = StatusCode_OK,
                        SecurityToken = initialAccountingSettingResp.SecurityToken,
                        InternalErrorMessage = initialAccountingSettingResp.ErrorDetail
                    };
                }
            }
            catch (CDWebException ex)
            {
                // The HTTP status goes in as its integer text, for example 503 becomes "503", and
                // "-" is used when the exception carries no status. SecurityToken stays at its
                // default Guid.
                var errorResponse = new InitialAccountingSettingResponse()
                {
                    ErrorCode = 997.ToString(),
                    ErrorDetail = StaticString.WebResError,
                    HasError = true,
                    StatusCode = ex.StatusCode == null ? "-" : ((int)ex.StatusCode).ToString(),
                    InternalErrorMessage = ex.Message
                };
                Logger.Error("SMARTサーバー接続エラー", ex);
                return errorResponse;
            }
        }
        
        /// <summary>
        /// Opens the SMART portal through ShowWebWithAuth for the given window handle. The base is
        /// the registry debug server URL, or Resources.SmartURL when that is absent. Guid tokens in
        /// their default string form contain only hex digits and hyphens, so they are inserted
        /// without encoding.
        /// </summary>
        public void DispBrowser(IntPtr handle, Guid pollingKey, Guid jigyoshoToken, int? pageId)
        {
            string url = (ServiceURL != null ? ServiceURL : Resources.SmartURL) + "/KaikeiPortal?";
            url += String.Format("polling_token={0}&company_token={1}", pollingKey, jigyoshoToken);
            // page_id is added only when pageId has a value other than 0. For example, 3 appends
            // "&page_id=3", while null or 0 adds nothing.
            if (pageId.HasValue && pageId != 0)
            {
                url += String.Format("&page_id={0}", pageId.ToString());
            }
            IShowWebWithAuth sww = new ShowWebWithAuth();
            sww.Execute(handle, url, true);
        }

        /// <summary>
        /// A null default means "no override", which InitialAccountingSetting checks before falling
        /// back to the caller's url.
        /// </summary>
        private string ServiceURL_InitialAccountingSetting
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_DebugInitialAccountingSettingURL, null); }
        }

        private string ServiceURL_InitialAccountingSettingV8
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_DebugInitialAccountingSettingV8URL, null); }
        }

        /// <summary>
        /// サービスURLを返す
        /// </summary>
        protected override string ServiceURL
        {
            // Returns null when the registry value is absent, and DispBrowser then falls back to
            // the resource URL.
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_DebugSmartServerURL, null); }
        }


        /// <summary>
        /// Unlike InitialAccountingSetting, the URL comes only from registry or resources, the
        /// server reply is returned as parsed, and the file read sits outside the try, so IO errors
        /// propagate.
        /// </summary>
        public SmartResponseBase InitialBumonSetting(String accessToken, String bumonDataPath)
        {
            byte[] bumonData = File.ReadAllBytes(bumonDataPath);
            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    string url = this.ServiceURL_InitialBumonSetting;
                    return JsonUtility.ToClassData<SmartResponseBase>(cJ.Execute(url, Resources.ContentType_Json, Resources.Method_Put, accessToken, bumonData, TimeoutSec));
                }
            }
            catch (CDWebException ex)
            {
                var errorRes = new SmartResponseBase();
                errorRes.ErrorCode = 997.ToString();
                errorRes.ErrorDetail = StaticString.WebResError;
                errorRes.HasError = true;
                Logger.Error("SMARTサーバー接続エラー", ex);
                return errorRes;
            }
        }
        private string ServiceURL_InitialBumonSetting
        {
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_InitialBumonSettingURL, Resources.InitialBumonSettingURL); }
        }

        /// <summary>
        /// The returned response only carries an error. Otherwise a fresh SmartResponse is
        /// returned, and the outcome is reported through status. Bits are only ever ORed into
        /// status here and never cleared, so bits the caller set beforehand also steer the branches
        /// below.
        /// </summary>
        public SmartResponseBase RequestStayData(string accessToken, Guid jigyoshoToken, string startDate, string endDate, ref StayDataState status)
        {
            var countSTResult = this.RequestDealingsCount(accessToken, jigyoshoToken, startDate, endDate);
            if (countSTResult.HasError)
            {
                // A failed count request returns before status is touched.
                return countSTResult;
            }

            // 滞留状況を更新
            if (countSTResult.Result.ImportImageCount > 0)
            {
                status |= StayDataState.ImportImage;
            }

            if (countSTResult.Result.DealingsCount > 0)
            {
                status |= StayDataState.Dealings;
            }

            // Either out-of-range count above zero sets the same combined bit.
            if (countSTResult.Result.OutOfRangeImageCount > 0 ||
                countSTResult.Result.OutOfRangeDealingsCount > 0)
            {
                status |= StayDataState.OutOfRangeImageOrDealings;
            }

            // 滞留状態により処理を分岐
            if ((status & StayDataState.ImportImage) != 0)
            {
                Logger.Info("滞留証憑があります。");
                // Confirmation runs whenever the ImportImage bit is set, including when the caller
                // set it rather than the count above.
                var pvresult = this.PostConfirmVouchers(accessToken, jigyoshoToken, startDate, endDate);
                if (pvresult.HasError)
                {
                    return pvresult;
                }
                // The confirm response's own content is not passed on. Only its error case is.
                return new SmartResponse();
            }
            else
            {
                var sResult = this.RequestDealingsHistory(accessToken, jigyoshoToken);
                if (sResult.HasError)
                {
                    return sResult;
                }
                // In-progress check: ReasoningDealingCount and ReasoningEndDealingCount are each
                // summed over the history list. For example, 5 versus 3 means some work is not
                // finished, so ImportImage is set and the method returns. 5 versus 5, a zero total
                // or a null list falls through.
                if (sResult != null && sResult.Result != null && sResult.Result.ConfirmImageHistoryList != null &&
                    (sResult.Result.ConfirmImageHistoryList.Sum(x => x.ConfirmImageHistoryData.ReasoningDealingCount) > 0))
                {
                    //推論完了の件数を計算して、推論中のデータかをチェック
                    if (sResult.Result.ConfirmImageHistoryList.Sum(y => y.ConfirmImageHistoryData.ReasoningDealingCount) !=
                        (sResult.Result.ConfirmImageHistoryList.Sum(z => z.ConfirmImageHistoryData.ReasoningEndDealingCount)))
                    {
                        Logger.Info("推論中の証憑があります。");
                        // Marks images as still pending even though the count request reported
                        // none, so the caller treats this like the confirm branch.
                        status |= StayDataState.ImportImage;
                        return new SmartResponse();
                    }
                }
                // The remaining branches only log, and all return an empty SmartResponse. The
                // caller tells the Dealings, out-of-range and nothing-pending cases apart only by
                // the status bits.
                if ((status & StayDataState.Dealings) != 0)
                {
                    Logger.Info("滞留取引があります。");
                    return new SmartResponse();
                }
                else
                {
                    if ((status & StayDataState.OutOfRangeImageOrDealings) != 0)
                    {
                        Logger.Info("ブラウザーでの確認が必要です。");
                        return new SmartResponse();
                    }
                    else
                    {
                        Logger.Info("滞留データがありません。");
                        return new SmartResponse();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the history DTO unchanged on every path. An error or a null Result returns
        /// before status is touched. A null ConfirmDealingHistory returns without checking the
        /// image list either.
        /// </summary>
        public SmartDealingsHistoryDto RequestDownloadDealingsResult(string accessToken, Guid jigyoshoToken, ref StayDataState status)
        {
            var historyResult = RequestDealingsHistory(accessToken, jigyoshoToken);
            if (historyResult.HasError || historyResult.Result == null)
            {
                return historyResult;
            }
            if (historyResult.Result.ConfirmDealingHistory == null)
            {
                Logger.Info("確定取引履歴が存在しません。");
                return historyResult;
            }
            // Zero or a negative count both mean nothing was taken in.
            if (historyResult.Result.ConfirmDealingHistory.SendSiwakeCount <= 0)
            {
                Logger.Info("取り込んだ仕訳件数が0件です。");
                status |= StayDataState.NotDownloadedDealing;
            }
            // Unconfirmable images are summed over the whole list. Either that sum or the dealing
            // count above zero sets one combined bit.
            if ((historyResult.Result.ConfirmImageHistoryList != null &&
                (historyResult.Result.ConfirmImageHistoryList.Sum(x => x.ConfirmImageHistoryData.UnabledConfirmedImageCount) > 0)) ||
                (historyResult.Result.ConfirmDealingHistory.UnabledConfirmedDealingCount > 0))
            {
                Logger.Info("確定不可の証憑か取引があります。");
                status |= StayDataState.UnabledConfirmedImageOrDealings;
            }
            // The out-of-range bit is only read here. It must already have been set, for example
            // by RequestStayData or by the caller.
            if ((status & StayDataState.OutOfRangeImageOrDealings) != 0)
            {
                Logger.Info("取り込み範囲外の証憑か取引があります。");
            }
            return historyResult;
        }

        // 社員ユーザーに滞留している証憑、取引の件数取得する
        private SmartDealingsCountDto RequestDealingsCount(string accessToken, Guid jigyoshoToken, string startDate, string endDate)
        {
            // Counts the pending items for the company and date range. RequestStayData calls this
            // first and bases its flags on the counts.
            Logger.Info("滞留状況の取得を開始します。");
            Logger.Debug("  開始日：" + startDate + "  終了日：" + endDate);

            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    // HttpUtility.UrlEncode escapes reserved characters in each value. For
                    // example, a space becomes "+".
                    string urlParam = String.Format("?company_token={0}&start_date={1}&end_date={2}",
                        HttpUtility.UrlEncode(jigyoshoToken.ToString()),
                        HttpUtility.UrlEncode(startDate),
                        HttpUtility.UrlEncode(endDate));

                    string url = this.ServiceURL_DealingsCount;
                    // The configured URL is a format string whose {0} placeholder receives the
                    // whole query. A URL without {0} would send no parameters.
                    url = String.Format(url, urlParam);

                    // A GET with no body. A server-reported error is logged but still returned, so
                    // callers must check HasError before reading Result.
                    var sdCount = JsonUtility.ToClassData<SmartDealingsCountDto>(cJ.Execute(url, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken, TimeoutSec));
                    if (sdCount.HasError)
                    {
                        Logger.Error("滞留状況の取得に失敗しました。", new Exception($"{sdCount.ErrorCode} : {sdCount.ErrorDetail}"));
                    }

                    return sdCount;
                }
            }
            catch (CDWebException ex)
            {
                // Result is left unset on a transport failure. RequestStayData returns on HasError
                // before reading it.
                var errorSdc = new SmartDealingsCountDto();
                errorSdc.ErrorCode = 997.ToString();
                errorSdc.ErrorDetail = StaticString.WebResError;
                errorSdc.HasError = true;
                Logger.Error("滞留状況の取得処理中にエラーが発生しました。", ex);
                return errorSdc;
            }
        }

        private string ServiceURL_DealingsCount
        {
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartDealingsCountURL, Resources.SmartDealingsCountURL); }
        }

        /// <summary>
        /// POSTs the company token and date range as JSON to confirm the pending vouchers, and
        /// returns the parsed reply or an error DTO.
        /// </summary>
        private SmartResponse PostConfirmVouchers(String accessToken, Guid jigyoshoToken, string startDate, string endDate)
        {
            Logger.Info("滞留証憑の確定を行います。");
            Logger.Debug("  開始日：" + startDate + "  終了日：" + endDate);

            // JSONデータを作る
            byte[] jsonData = JsonUtility.ToJsonByteArray<SmartVouchersDto>(new SmartVouchersDto
            {
                CompanyToken = jigyoshoToken.ToString(),
                StartDate = startDate,
                EndDate = endDate
            });

            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    string url = this.ServiceURL_Vouchers;
                    SmartResponse sr = JsonUtility.ToClassData<SmartResponse>(cJ.Execute(url, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonData, TimeoutSec));
                    if (sr.HasError)
                    {
                        Logger.Error("滞留証憑の確定に失敗しました。", new Exception($"{sr.ErrorCode} : {sr.ErrorDetail}"));
                    }
                    return sr;
                }
            }
            catch (CDWebException ex)
            {
                var errorSr = new SmartResponse();
                errorSr.ErrorCode = 997.ToString();
                errorSr.ErrorDetail = StaticString.WebResError;
                errorSr.HasError = true;
                Logger.Error("滞留証憑の確定処理中にエラーが発生しました。", ex);
                return errorSr;
            }
        }

        private string ServiceURL_Vouchers
        {
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartVouchersURL, Resources.SmartVouchersURL); }
        }

        // 取り込み結果の取得
        public SmartDealingsHistoryDto RequestDealingsHistory(string accessToken, Guid jigyoshoToken)
        {
            Logger.Info("取込結果の取得を開始します。");

            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    // Only the company token is sent, and it fills the {0} placeholder of the
                    // configured URL in the same way as the count request.
                    string urlParam = String.Format("?company_token={0}", HttpUtility.UrlEncode(jigyoshoToken.ToString()));

                    string url = this.ServiceURL_DealingsHistory;
                    url = String.Format(url, urlParam);

                    // A server-reported error is logged and returned together with whatever Result
                    // the body held.
                    SmartDealingsHistoryDto sdHistory = JsonUtility.ToClassData<SmartDealingsHistoryDto>(cJ.Execute(url, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken, TimeoutSec));
                    if (sdHistory.HasError)
                    {
                        Logger.Error("取込結果の取得に失敗しました。", new Exception($"{sdHistory.ErrorCode} : {sdHistory.ErrorDetail}"));
                    }

                    return sdHistory;
                }
            }
            catch (CDWebException ex)
            {
                // Result is left unset here. Both chaining methods check HasError before reading
                // Result.
                var errorSd = new SmartDealingsHistoryDto();
                errorSd.ErrorCode = 997.ToString();
                errorSd.ErrorDetail = StaticString.WebResError;
                errorSd.HasError = true;
                Logger.Error("取込結果の取得処理中にエラーが発生しました。", ex);
                return errorSd;
            }
        }

        private string ServiceURL_DealingsHistory
        {
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartDealingsHistoryURL, Resources.SmartDealingsHistoryURL); }
        }

        // 社員ユーザーに滞留している取引の取得する
        public SmartResponseBase PostStayDealings(String accessToken, Guid jigyoshoToken, Guid pollingKey, string startDate, string endDate)
        {
            // Besides DispBrowser, this is the only request that carries the polling key, sent as
            // Token together with the company token and date range.
            Logger.Info("滞留取引の取得を行います。");
            Logger.Debug("  開始日：" + startDate + "  終了日：" + endDate);

            // JSONデータを作る
            byte[] jsonData = JsonUtility.ToJsonByteArray<SmartDealingsDto>(new SmartDealingsDto()
            {
                CompanyToken = jigyoshoToken.ToString(),
                Token = pollingKey.ToString(),
                StartDate = startDate,
                EndDate = endDate
            });

            try
            {
                using (CallJBossOnWorkerDomain cJ = new CallJBossOnWorkerDomain())
                {
                    string url = this.ServiceURL_Dealings;
                    SmartResponseBase sr = JsonUtility.ToClassData<SmartResponseBase>(cJ.Execute(url, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonData, TimeoutSec));
                    if (sr.HasError)
                    {
                        Logger.Error("滞留取引の取得に失敗しました。", new Exception($"{sr.ErrorCode} : {sr.ErrorDetail}"));
                    }
                    return sr;
                }
            }
            catch (CDWebException ex)
            {
                var errorSr = new SmartResponseBase();
                errorSr.ErrorCode = 997.ToString();
                errorSr.ErrorDetail = StaticString.WebResError;
                errorSr.HasError = true;
                Logger.Error("滞留取引の取得処理中にエラーが発生しました。", ex);
                return errorSr;
            }
        }

        private string ServiceURL_Dealings
        {
            get { return this.registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartDealingsURL, Resources.SmartDealingsURL); }
        }

        #endregion
    }
}
