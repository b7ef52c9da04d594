/*
 * Sends a report to the server that a voucher is incomplete, and turns the outcome into
 * Result.HasError plus a message constant in Result.ErrorDetail. Execute fetches the access token
 * and stops early with M101 if it is missing. Otherwise it calls CallRegister, which posts the
 * report and maps the HTTP status and result_code header to a message. Network exceptions map to
 * M102 on a timeout and to M103 otherwise, and any other exception maps to M104. Nothing is
 * rethrown.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Log;
using VvCommon = Obtato.VoucherViewer.Common;
using System.Runtime.Serialization;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 証憑不備報告登録処理のビジネスロジック
    /// </summary>
    public class RegIncompleteReportBiz
    {

        #region 宣言部

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private static readonly int TimeoutSec = VvCommon.WebHttp.CallJBoss.ViwerTimeoutSec;

        #endregion

        #region 不備証憑報告登録処理

        #region プロパティ

        /// <summary>
        /// 事業所トークン
        /// </summary>
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// 処理ID
        /// </summary>
        public Guid DealingId { get; set; }

        /// <summary>
        /// チェックサム
        /// </summary>
        public string Checksum { get; set; }

        /// <summary>
        /// 不備報告内容
        /// </summary>
        public long Contents { get; set; }

        /// <summary>
        /// 証憑情報取得結果
        /// </summary>
        public ResultDto Result { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegIncompleteReportBiz()
        {
            // Result is created only here. Execute only ever sets its fields to error values and
            // never resets them, so a second Execute on the same instance starts from the previous
            // outcome.
            Result = new ResultDto();
        }

        /// <summary>
        /// 証憑不備報告登録処理をする
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Info(new MaintenanceCode(700, 1), "[A021]不備報告登録処理を開始します。", null);

            try
            {
                //アクセストークンの取得
                var accessToken = MMFUtil.GetAccessToken();

                if (string.IsNullOrEmpty(accessToken))
                {
                    Result.HasError = true;
                    Result.ErrorDetail = VoucherViewerConstants.M101;
                    Logger.Instance.Error("[A021]不備報告登録処理中にエラーが発生しました。", new Exception(VoucherViewerConstants.M101));
                    // The early return still runs the finally block, so the completion log is
                    // written even when no request was sent.
                    return;
                }

                // CallRegister reports failures by writing to Result itself and returns nothing.
                CallRegister(JigyoshoToken, DealingId, Checksum, Contents, accessToken);
            }
            catch (CDWebException webex)
            {
                Result.HasError = true;
                // Only a timeout gets its own message. Every other network status shares M103 with
                // unexpected HTTP statuses.
                Result.ErrorDetail = webex.Status == WebExceptionStatus.Timeout ? VoucherViewerConstants.M102 : VoucherViewerConstants.M103;
                Logger.Instance.Error(string.Format("[A021]不備報告登録処理中にエラーが発生しました。[ステータス:{0}]", webex.Status), webex);
            }
            catch (Exception exceptionInfo)
            {
                Result.HasError = true;
                // M104 covers failures outside the web layer, such as errors while reading the
                // token or building the JSON body.
                Result.ErrorDetail = VoucherViewerConstants.M104;
                Logger.Instance.Error("[A021]不備報告登録処理中にエラーが発生しました。", exceptionInfo);
            }
            finally
            {
                Logger.Instance.Info(new MaintenanceCode(700, 2), "[A021]不備報告登録処理を完了しました。", null);
            }
        }

        /// <summary>
        /// 証憑不備報告登録処理
        /// </summary>
        /// <param name="companyToken"></param>
        /// <param name="dealingId"></param>
        /// <param name="checksum"></param>
        /// <param name="contents"></param>
        /// <param name="accessToken"></param>
        private void CallRegister(Guid companyToken, Guid dealingId, string checksum, long contents, string accessToken)
        {
            //通信先URL
            var url = UrlManager.RegIncompleteReportUrl;

            //コンテンツタイプ
            var contentType = "application/json";

            //メソッド
            var method = "POST";

            //リクエストID
            string requestid = string.Empty; //必要に応じて確認用の要求番号を作成

            //ポストするデータをバイナリ配列に変換
            var request = new RequestDto
            {
                CompanyToken = companyToken,
                DealingId = dealingId,
                Checksum = checksum,
                Contents = contents,
            };
            // The body carries company_token, dealing_id, checksum and contents as JSON, and the
            // access token is passed separately to GetWebResponse.
            var json = JsonUtility.ToJsonByteArray<RequestDto>(request);
            Logger.Instance.Info(new MaintenanceCode(700, 3), string.Format("[A021]不備報告登録開始[チェックサム：{0}、不備報告内容：{1}]", checksum, contents), null);

            using (var target = new CallJBoss())
            using (var response = target.GetWebResponse(url, contentType, method, accessToken, json, TimeoutSec) as HttpWebResponse)
            using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Logger.Instance.Info(new MaintenanceCode(700, 4), "[A021]不備報告登録完了", null);
                // The body is read and discarded. The outcome depends only on the status code and
                // the result_code header.
                sr.ReadToEnd();
                switch (response.StatusCode)
                {
                    // Status 200 leaves Result untouched, so success means HasError is false and
                    // ErrorDetail is empty.
                    case HttpStatusCode.OK:
                        break;
                    case (HttpStatusCode)299:
                        // Status 299 carries its meaning in result_code. An authentication failure
                        // and a missing access token are treated alike and both yield M105.
                        if (response.Headers["result_code"] == VoucherViewerConstants.ResultCodeFailAuthentication
                            || response.Headers["result_code"] == VoucherViewerConstants.ResultCodeNotAccessToken)
                        {
                            Result.HasError = true;
                            Result.ErrorDetail = VoucherViewerConstants.M105;
                            Logger.Instance.Error(
                                string.Format("[A021]不備報告登録に失敗しました。[ステータス:{0}]",
                                              response.Headers["result_code"]), null);
                            break;
                        }
                        // Maintenance is checked only after the authentication codes, and any
                        // other result_code falls through to M107.
                        if (response.Headers["result_code"] == VoucherViewerConstants.ResultCodeIsUnderMaintenance)
                        {
                            Result.HasError = true;
                            Result.ErrorDetail = VoucherViewerConstants.M106;
                            Logger.Instance.Error(
                                string.Format("[A021]不備報告登録に失敗しました。[ステータス:{0}]",
                                              response.Headers["result_code"]), null);
                            break;
                        }
                        else
                        {
                            Result.HasError = true;
                            Result.ErrorDetail = VoucherViewerConstants.M107;
                            Logger.Instance.Error(
                                string.Format("[A021]不備報告登録に失敗しました。[ステータス:{0}]",
                                              response.Headers["result_code"]), null);
                            break;
                        }
                    // Any status other than 200 or 299 gets M103, the same message as a
                    // non-timeout CDWebException.
                    default:
                        Result.HasError = true;
                        Result.ErrorDetail = VoucherViewerConstants.M103;
                        Logger.Instance.Error(string.Format("[A021]不備報告登録に失敗しました。[ステータス:{0}]", response.StatusCode), null);
                        break;
                }
            }

        }

        #region JSONデータ 定義

        /// <summary>
        /// 証憑情報リクエスト DTO
        /// </summary>
        [DataContract]
        public class RequestDto
        {
            /// <summary>
            /// 事業所トークン
            /// </summary>
            [DataMember(Order = 1, Name = "company_token")]
            public Guid CompanyToken { get; set; }

            /// <summary>
            /// 処理ID
            /// </summary>
            [DataMember(Order = 2, Name = "dealing_id")]
            public Guid DealingId { get; set; }

            /// <summary>
            /// チェックサム
            /// </summary>
            [DataMember(Order = 3, Name = "checksum")]
            public string Checksum { get; set; }

            /// <summary>
            /// 不備報告登録
            /// </summary>
            [DataMember(Order = 3, Name = "contents")]
            public long Contents { get; set; }
        }

        #endregion

        /// <summary>
        /// 結果DTO
        /// </summary>
        public class ResultDto
        {
            /// <summary>
            /// エラー有無（通信時のエラーか）
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResultDto()
            {
                // The defaults describe success, so a request that returns 200 needs no further
                // assignment.
                HasError = false;
                ErrorDetail = string.Empty;
            }
        }

        #endregion

        #endregion
    }

}
