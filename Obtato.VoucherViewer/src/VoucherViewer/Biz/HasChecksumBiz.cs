/*
 * Asks the server whether a checksum is already registered for a company, and caches the answers
 * in static state that every instance shares. Execute reads the access token and clears the cache
 * when the token differs from the last one seen. It then consults CheckPastResults and, only on a
 * cache miss, posts to the server through CallHasChecksum while timing the call through
 * OperationLogging. The server's answers update ResultList, so later questions about the same
 * checksum, or about a company found to lack a licence, are answered locally until the token
 * changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.OpeLog;
using VvCommon = Obtato.VoucherViewer.Common;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 証憑登録確認処理をすビジネスロジック
    /// </summary>
    public class HasChecksumBiz
    {
        #region 宣言部

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private static readonly int TimeoutSec = VvCommon.WebHttp.CallJBoss.ViwerTimeoutSec;

        /// <summary>
        /// 過去の実行しアクセストークンを比較するため、前回のアクセストークンを格納する
        /// </summary>
        private static string PreAccessToken = string.Empty;

        /// <summary>
        /// 前回情報を格納
        /// </summary>
        private static List<HasChecksumResult> ResultList = new List<HasChecksumResult>();

        #endregion

        #region 証憑登録確認処理

        #region プロパティ

        /// <summary>
        /// 事業所トークン
        /// </summary>
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// チェックサム
        /// </summary>
        public string Checksum { get; set; }

        /// <summary>
        /// 操作ログ
        /// </summary>
        public OpeLogging OperationLogging { get; set; }

        /// <summary>
        /// 証憑登録確認結果
        /// </summary>
        public ResultDto Result { get; set; }
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HasChecksumBiz()
        {
            // Execute replaces Result on its normal path. This default, with HasError and
            // CheckResult both false, is what the caller sees when the access token is empty.
            Result = new ResultDto();
        }

        /// <summary>
        /// 証憑登録確認処理をおこなう
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(350, 1), "証憑登録確認処理を開始します。", null);

            try
            {
                // PreAccessToken and ResultList are static, so the cache is tied to this token
                // across all HasChecksumBiz instances.
                var accessToken = MMFUtil.GetAccessToken();
                // アクセストークンが異なったら過去の実行結果をクリアする
                if (PreAccessToken != accessToken)
                {
                    // Answers obtained under another token may not hold for the current one, so
                    // the whole list is dropped, not just one company's entry.
                    ResultList.Clear();
                    // 今回のアクセストークンを保持するために、差し替え
                    PreAccessToken = accessToken;
                }

                // With no token nothing is sent and Result keeps its defaults, so an empty token
                // reads as "not registered" without an error flag.
                if (!string.IsNullOrEmpty(accessToken))
                {
                    var result = CheckPastResults(JigyoshoToken, Checksum);
                    // A null result means the cache cannot decide. Any non-null result, true or
                    // false, skips the network call and the stopwatch.
                    if (result == null)
                    {
                        OperationLogging.StartStopwatch(OpeLogging.StopwatchType.HasChecksum);
                        result = CallHasChecksum(JigyoshoToken, Checksum, accessToken);
                        // This line is reached only when CallHasChecksum returns normally. If it
                        // throws, ResetStopwatch in the finally block clears the timing instead.
                        OperationLogging.StopStopwatch(OpeLogging.StopwatchType.HasChecksum, 0);
                    }
                    Result = result;
                }
            }
            catch (CDWebException webex)
            {
                // After an exception, CheckResult keeps whatever the existing Result held,
                // normally false, and HasError marks the failure.
                Result.HasError = true;
                Logger.Instance.Error(string.Format("証憑登録確認処理中にエラーが発生しました。[ステータス:{0}]", webex.Status), webex);
            }
            catch (Exception exceptionInfo)
            {
                Result.HasError = true;
                Logger.Instance.Error("証憑登録確認処理中にエラーが発生しました。", exceptionInfo);
            }
            finally
            {
                // This runs on every path, including the empty-token path where no stopwatch was
                // started, so OperationLogging must be set before Execute.
                OperationLogging.ResetStopwatch(OpeLogging.StopwatchType.HasChecksum);

                Logger.Instance.Debug(new MaintenanceCode(350, 2), "証憑登録確認処理が完了しました。", null);
            }
        }

        /// <summary>
        /// チェックサムの登録有無を過去の結果から確認する
        /// </summary>
        /// <param name="companyToken"></param>
        /// <param name="checksum"></param>
        /// <returns></returns>
        private ResultDto CheckPastResults(Guid companyToken, string checksum)
        {
            // A null or empty checksum is answered "not registered" at once and is never sent to
            // the server or cached.
            if (string.IsNullOrEmpty(checksum))
            {
                return new ResultDto
                {
                    CheckResult = false,
                };
            }
            // Entries are added only in CallHasChecksum, one per company token, and the first
            // match is used.
            var result = ResultList.FirstOrDefault(x => x.CompanyToken == companyToken);

            if (result == null)
            {
                return null;
            }
            // A company marked unlicensed gets false for every checksum without a server call,
            // until the token changes and the list is cleared.
            if (!result.HasLicence)
            {
                return new ResultDto
                {
                    CheckResult = false,
                };
            }
            // The company is known but this checksum was never asked, so null sends the caller to
            // the server.
            if (!result.Checksum.ContainsKey(checksum))
            {
                return null;
            }
            return new ResultDto
            {
                CheckResult = result.Checksum[checksum]
            };
        }

        /// <summary>
        /// 証憑登録確認処理
        /// </summary>
        /// <param name="companyToken"></param>
        /// <param name="checksum"></param>
        /// <param name="accessToken"></param>
        private ResultDto CallHasChecksum(Guid companyToken, string checksum, string accessToken)
        {
            //通信先URL
            var url = UrlManager.HasChecksumUrl;

            //コンテンツタイプ
            var contentType = "application/json";

            //メソッド
            var method = "POST";

            //リクエストID
            var requestid = ""; //必要に応じて確認用の要求番号を作成

            //ポストするデータをバイナリ配列に変換
            var request = new RequestDto
            {
                CompanyToken = companyToken,
                Checksum = checksum
            };
            var json = JsonUtility.ToJsonByteArray<RequestDto>(request);
            Logger.Instance.Debug(new MaintenanceCode(350, 3),
                                    string.Format("証憑登録確認開始[チェックサム：{0}]", checksum), null);

            // The reader is opened but the body is never read. Only the status code and the
            // result_code header decide the outcome.
            using (var target = new CallJBoss())
            using (var response = target.GetWebResponse(url, contentType, method, accessToken, json, TimeoutSec) as HttpWebResponse)
            using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Logger.Instance.Debug(new MaintenanceCode(350, 4), "証憑登録確認完了", null);
                switch (response.StatusCode)
                {
                    // Status 200 means the checksum is registered. The company entry is created
                    // with HasLicence true if it is absent, and the checksum is cached as true.
                    case HttpStatusCode.OK:
                        var resultData = ResultList.FirstOrDefault(x => x.CompanyToken == companyToken);
                        if (resultData == null)
                        {
                            resultData = new HasChecksumResult(companyToken)
                            {
                                HasLicence = true,
                            };
                            ResultList.Add(resultData);
                        }
                        // This line is reached only after CheckPastResults found no entry for this
                        // checksum, so within one sequence of calls the key is new.
                        resultData.Checksum.Add(checksum, true);
                        return new ResultDto
                        {
                            CheckResult = true
                        };
                    // Status 299 is a custom status whose meaning is carried in the result_code
                    // header.
                    case (HttpStatusCode)299:
                        var resultData2 = ResultList.FirstOrDefault(x => x.CompanyToken == companyToken);
                        if (resultData2 == null)
                        {
                            resultData2 = new HasChecksumResult(companyToken);
                            ResultList.Add(resultData2);
                        }
                        if (response.Headers["result_code"] == VoucherViewerConstants.ResultCodeFailAuthentication)
                        {
                            // An authentication failure marks the whole company unlicensed and
                            // caches no checksum, so from now on every checksum for it is answered
                            // false.
                            resultData2.HasLicence = false;
                        }
                        else
                        {
                            // Any other 299 code counts as a definite "not registered" for this
                            // checksum only, and it is cached as false.
                            resultData2.HasLicence = true;
                            resultData2.Checksum.Add(checksum, false);
                        }
                        Logger.Instance.Error(string.Format("証憑登録確認に失敗しました。[ステータス:{0}]", response.Headers["result_code"]), null);
                        return new ResultDto
                        {
                            CheckResult = false
                        };
                    // Unexpected statuses are not cached, so the same checksum goes to the server
                    // again on the next Execute.
                    default:
                        Logger.Instance.Error(string.Format("証憑登録確認に失敗しました。[ステータス:{0}]", response.StatusCode), null);
                        return new ResultDto
                        {
                            HasError = true,
                        };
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
            /// チェックサム
            /// </summary>
            [DataMember(Order = 2, Name = "checksum")]
            public string Checksum { get; set; }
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
            /// チェックサム結果
            /// </summary>
            public bool CheckResult { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResultDto()
            {
                HasError = false;
                ErrorDetail = string.Empty;
                CheckResult = false;
            }
        }

        #endregion

        /// <summary>
        /// 証憑登録確認結果(前データチェック用)
        /// </summary>
        public class HasChecksumResult
        {
            /// <summary>
            /// 事業所トークン
            /// </summary>
            public Guid CompanyToken { get; set; }

            /// <summary>
            /// ライセンスを保有しているか
            /// </summary>
            public bool HasLicence { get; set; }

            /// <summary>
            /// チェックサムと確認結果の辞書
            /// </summary>
            public Dictionary<string, bool> Checksum { get; set; }

            /// <summary>
            /// 新しくインスタンス化
            /// </summary>
            /// <param name="companyToken"></param>
            public HasChecksumResult(Guid companyToken)
            {
                CompanyToken = companyToken;
                HasLicence = true;
                Checksum = new Dictionary<string, bool>();
            }
        }

        #endregion
    }

}
