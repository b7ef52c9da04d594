/*
 * Fetches the signed-in user's details from a JSON web API and turns them into a result holding
 * the user ID and whether a particular licence is present. The caller sets AccessToken and
 * OperationLogging, then calls Execute and reads Result. Execute times the call with the
 * operation-log stopwatch and hands off to GetUserInfo, which uses GetResponseText for the raw GET
 * response. Failures are never thrown to the caller: each path sets HasError and picks a message
 * constant in ErrorDetail.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.OpeLog;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// ユーザー情報を取得
    /// </summary>
    internal class GetUserInfoBiz
    {
        /// <summary>タイムアウト秒</summary>
        private static readonly int TimeoutSec = Obtato.VoucherViewer.Common.WebHttp.CallJBoss.ViwerTimeoutSec;
        /// <summary>プロパティ取得API用アクセストークン</summary>
        public string AccessToken { get; set; } = null!;
        /// <summary>操作ログ記録</summary>
        public OpeLogging OperationLogging { get; set; } = null!;
        public GetUserInfoResult Result { get; set; }

        /// <summary>
        /// Result is created only here and Execute never resets it, so reusing an instance carries
        /// over the previous values, including HasError.
        /// </summary>
        public GetUserInfoBiz()
        {
            Result = new GetUserInfoResult();
        }
        /// <summary>
        /// ビジネスロジックを実行します。
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(320, 1), "ユーザー情報取得処理を開始します。");

            try
            {
                // A missing token ends the run with Result left at its defaults, HasError still
                // false, though the finally block still runs.
                if (string.IsNullOrEmpty(AccessToken))
                {
                    return;
                }
                // ユーザー情報取得
                OperationLogging.StartStopwatch(OpeLogging.StopwatchType.GetUserInfo);
                user_info userInfo = GetUserInfo(AccessToken);
                OperationLogging.StopStopwatch(OpeLogging.StopwatchType.GetUserInfo);
                // GetUserInfo returns null after flagging an error, so this check keeps userInfo
                // from being dereferenced.
                if (Result.HasError)  // エラー発生時は処理してここで中断
                {
                    return;
                }
                // ユーザーID
                Result.UserID = userInfo.user_id;
                //ライセンス情報
                Result.HasLicence = userInfo.dest_list != null && userInfo.dest_list.Any(destList =>
                {
                    return destList != null && destList.share_bns_data_list.Any(shareBnsData =>
                    {
                        if (shareBnsData.licence_list != null)
                        {
                            if (shareBnsData.bns_data_type == LicenceConst.BUSSINESS_DATATYPE_KAIKEI|| shareBnsData.bns_data_type == LicenceConst.BUSSINESS_DATATYPE_KAIKEI_AE)
                            {
                                return shareBnsData.licence_list.Any(licenceList =>
                                licenceList.licence_code == LicenceConst.BPO_MEDIATE
                                && licenceList.licence_status == 1.ToString());
                            }
                        }
                        return false;
                    });
                });

                Logger.Instance.Info(string.Format("SMARTから情報を取得しました。[ユーザーID:{0}]", Result.UserID));

            }
            catch (CDWebException cdEx)  // Communicate.WebHttpの例外クラス
            {
                Result.HasError = true;
                Logger.Instance.Error(string.Format("ユーザー情報取得処理中にエラーが発生しました。[ステータス:{0}]", cdEx.Status), cdEx);

                if (cdEx.Status == WebExceptionStatus.Timeout)
                {
                    Result.ErrorDetail = VoucherViewerConstants.M003;
                }
                else
                {
                    Result.ErrorDetail = VoucherViewerConstants.M004;
                }
            }
            catch (Exception ex)
            {
                // Anything else, such as a JSON parse failure or a null member in the response,
                // ends up here with M005.
                Logger.Instance.Error("ユーザー情報取得処理中にエラーが発生しました。", ex);
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
            }
            finally
            {
                // Clears the stopwatch on every exit, including an exception thrown between start
                // and stop and the early token return, so OperationLogging must be set even then.
                OperationLogging.ResetStopwatch(OpeLogging.StopwatchType.GetUserInfo);
                Logger.Instance.Debug(new MaintenanceCode(320, 2), "ユーザー情報取得処理が完了しました。");
            }
        }

        /// <summary>
        /// プロパティ取得API呼び出し(SMART)
        /// </summary>
        /// <returns>ユーザー情報</returns>
        private user_info GetUserInfo(string accessToken)
        {
            string url = UrlManager.GetUserInfoUrl;
            UserInfoResponse userInfoRes = JsonUtility.ToClassData<UserInfoResponse>(GetResponseText(url, accessToken));

            // Two levels are checked: code must be "SUCCESS" and status_code "200". A SUCCESS code
            // with another status gives M005, and any other code gives M013.
            if (userInfoRes.code == "SUCCESS")  // 成功
            {
                if (userInfoRes.status_code == "200")  // 200
                {
                    return userInfoRes.user_info;
                }
                else  // 200以外
                {
                    Result.HasError = true;
                    Result.ErrorDetail = VoucherViewerConstants.M005;
                    Logger.Instance.Error(string.Format("ユーザー情報取得に失敗しました。[ステータコード:{0}]\r\nエラーメッセージ:{1}\r\nエラーURL:{2}", userInfoRes.status_code, userInfoRes.err_msg, userInfoRes.err_url));
                }
            }
            else  // 失敗
            {
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M013;
                Logger.Instance.Error(string.Format("ユーザー情報取得に失敗しました。\r\nメッセージ:{0}\r\nメッセージ詳細:{1}", userInfoRes.message, userInfoRes.message_detail));
            }
            // Reached only after an error has been recorded in Result.
            return null!;
        }

        /// <summary>
        /// プロパティ取得APIレスポンス文字列を返します。
        /// </summary>
        /// <param name="url">エンドポイント</param>
        /// <param name="accessToken">プロパティ取得API用アクセストークン</param>
        /// <returns>レスポンス</returns>
        private string GetResponseText(string url, string accessToken)
        {
            string result = string.Empty;
            string contentType = "application/json";
            string method = "GET";

            // Sends a GET with a JSON content type, an empty body, the access token and
            // TimeoutSec, then reads the whole body as UTF-8. The using blocks dispose the reader,
            // the response and the caller in reverse order.
            using (CallJBoss callJboss = new CallJBoss())
            {
                using (HttpWebResponse httpWebResponse = ((CallJBossBase)callJboss).GetWebResponse(url, contentType, method, accessToken, new byte[0], TimeoutSec) as HttpWebResponse)
                {
                    using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        result = sr.ReadToEnd();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 処理結果
        /// </summary>
        public class GetUserInfoResult
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetUserInfoResult()
            {
                // UserID is left null until a successful call fills it.
                HasError = false;
                ErrorDetail = "";
                HasLicence = false;
            }

            /// <summary>
            /// エラー判定フラグ
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細メッセージ
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// ユーザーID
            /// </summary>
            public string UserID { get; set; }

            /// <summary>
            /// ライセンス有無
            /// </summary>
            public bool HasLicence { get; set; }
        }
    }
}
