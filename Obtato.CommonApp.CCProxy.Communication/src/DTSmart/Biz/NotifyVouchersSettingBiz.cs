/*
 * Decides whether to tell the user that the voucher-management business data linked to the open
 * office has its accounting link turned off, and if so shows a dialog and can open the link
 * settings page. Execute runs the steps in order: user info, a licence check over shared clients,
 * the accessible office list, the office matching the token, the vouchers business data ID, the
 * vouchers status list, then the decision. Each fetch helper logs its own failure and throws
 * DTSmartException, which Execute catches without logging again. The waiting dialog manager is the
 * only state kept between calls.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    /// <summary>
    /// スマート証憑管理 会計連携設定 通知ビジネスロジッククラス
    /// </summary>
    public class NotifyVouchersSettingBiz
    {
        /// <summary>
        /// スマート証憑管理 会計連携データ
        /// </summary>
        private class BnsDataInfoVouchers
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public BnsDataInfoVouchers()
            {
                // Status -1 marks "no business data"; BnsDataId and OfficeName stay null, which
                // Execute checks with IsNullOrEmpty.
                Status = -1;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="bnsData">ユーザーが所属している事業所の業務データ</param>
            public BnsDataInfoVouchers(UserBnsDataVouchers bnsData)
            {
                // The ID is turned into a string because IsNotifyVouchersSetting matches it by
                // string equality against the ID taken from the user info.
                BnsDataId = bnsData.BnsId.ToString();
                Status = bnsData.Status;
                OfficeName = bnsData.SmartLink.OfficeName;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="bnsData">ユーザーが共有設定された事業所の業務データ</param>
            public BnsDataInfoVouchers(DestBnsDataVouchers bnsData)
            {
                BnsDataId = bnsData.BnsId.ToString();
                Status = bnsData.Status;
                OfficeName = bnsData.SmartLink.OfficeName;
            }
            /// <summary>
            /// スマート証憑管理 業務データID
            /// </summary>
            public string BnsDataId { get; set; }
            /// <summary>
            /// スマート証憑管理 会計連携状況
            /// 0:連携OFF、1:連携ON、-1:業務データなし
            /// </summary>
            public int Status { get; set; }
            /// <summary>
            /// スマート証憑管理 名称
            /// ※会計連携状況が-1の時、値なし
            /// </summary>
            public string OfficeName { get; set; }
        }
        /// <summary>
        /// 処理状態制御用の待機ダイアログマネージャー
        /// </summary>
        private readonly WaitingDialogManager _waitingManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="waitingManager">処理状態制御用の待機ダイアログマネージャー</param>
        public NotifyVouchersSettingBiz(WaitingDialogManager waitingManager)
        {
            // The manager is used both to show the notification dialog and to supply the window
            // handle for the web page.
            _waitingManager = waitingManager;
        }
        /// <summary>
        /// 会計連携設定通知ビジネスロジック
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        public void Execute(string accessToken, Guid jigyoshoToken)
        {
            // DTSmartException from the helpers has already been logged, so it is swallowed
            // silently; anything else is logged once here, and the check ends without reaching the
            // caller.
            try
            {
                Logger.Info("会計連携設定通知の確認を開始します。");

                //ユーザー情報を取得
                UserInfoAccessRight userInfoAccessRight = GetUserInfo(accessToken);

                // Stops early when no shared client holds accounting business data with a licence,
                // so the area list is never requested in that case.
                if (!HasDestKaikeiLicence(userInfoAccessRight.UserInfo))
                {
                    Logger.Info("記帳代行ライセンスを持つ顧問先がいませんでした。");
                    return;
                }

                //アクセス可能な領域情報(非管理者ロール)取得
                List<Office> officeList = RequestAccessibleSmartArea(accessToken);

                //スマート(記帳DT)ユーザに所属する事業所データIDを取得
                Office bnsDataKaikeiDT = GetBnsDataIdKaikeiDT(officeList, jigyoshoToken);
                // Null when no accessible office has a CompanyToken equal to the open office
                // token; an office without a business data ID also ends the check.
                if (bnsDataKaikeiDT == null ||
                    string.IsNullOrEmpty(bnsDataKaikeiDT.BusinessDataID))
                {
                    Logger.Info("開いている事業所データは共有設定されていません。");
                    return;
                }

                //スマート証憑管理の業務データIDを取得
                string bnsDataIdVouchers = GetBnsDataIdVouchers(
                                            userInfoAccessRight.UserInfo, bnsDataKaikeiDT.BusinessDataID);
                // An empty ID means no matching client or no vouchers data; GetBnsDataIdVouchers
                // has already logged which.
                if (string.IsNullOrEmpty(bnsDataIdVouchers))
                {
                    return;
                }

                //スマート証憑管理業務データ情報を取得
                List<BnsDataInfoVouchers> bnsDatasVouchers = GetVouchersBnsDatas(accessToken, jigyoshoToken);

                //会計連携設定通知判定
                BnsDataInfoVouchers bnsDataVouchers;
                // The out value is non-null after this call (either the match or a default
                // instance), so the log and dialog code below can read its properties directly.
                bool isNotifySetting =
                        IsNotifyVouchersSetting(bnsDataIdVouchers, bnsDatasVouchers, out bnsDataVouchers);
                // With no match the default instance has a null BnsDataId, so both the ID and the
                // status are logged as the placeholder text instead of -1.
                Logger.Info(string.Format("会計連携設定通知の確認結果(通知有無：{0}," +
                                            "会計業務データID:{1},証憑管理業務データID:{2},業務データの状態:{3})",
                            isNotifySetting,
                            bnsDataKaikeiDT.BusinessDataID,
                            string.IsNullOrEmpty(bnsDataVouchers.BnsDataId) ?
                                            "一致データなし" : bnsDataVouchers.BnsDataId,
                            string.IsNullOrEmpty(bnsDataVouchers.BnsDataId) ?
                                            "一致データなし" : bnsDataVouchers.Status.ToString()));
                // For example, a matched entry with Status 0 or -1 shows the dialog, Status 1
                // shows nothing, and no matching entry shows nothing.
                if (isNotifySetting)
                {
                    // An empty vouchers name falls back to the fixed link-off label, so the dialog
                    // always gets some text.
                    string officeName = string.IsNullOrEmpty(bnsDataVouchers.OfficeName) ?
                                                                       "連携OFF" : bnsDataVouchers.OfficeName;
                    // Blocks until the dialog is closed; the settings page opens only when the
                    // user chose to open it.
                    if (ShowNotifyVouchersSetting(bnsDataKaikeiDT.OfficeName, officeName))
                    {
                        // The vouchers business data ID, not the accounting one, selects the data
                        // shown on the settings page.
                        ShowVouchersWebPage(bnsDataVouchers.BnsDataId);
                    }
                }
            }
            catch (DTSmartException)
            {
                //なにもしない
            }
            catch (Exception ex)
            {
                Logger.Error("会計連携設定通知の確認時に想定外のエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// ユーザー情報を取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        private UserInfoAccessRight GetUserInfo(string accessToken)
        {
            // Any non-success code is turned into DTSmartException carrying the server code and
            // detail.
            try
            {
                GetUserInfoAccessRight getUserInfoAccessRight = new GetUserInfoAccessRight();
                Logger.Info("ユーザー情報を取得します。");
                UserInfoAccessRight userInfoAccessRight = getUserInfoAccessRight.Execute(accessToken);
                // The code is compared with the name of the SUCCESS enum member as a string.
                if (userInfoAccessRight.Code != 
                                UserInfoAccessRightDef.Code.SUCCESS.ToString())
                {
                    DTSmartException dtex =
                        new DTSmartException(userInfoAccessRight.Code, userInfoAccessRight.MessageDetail);
                    Logger.Error("ユーザー情報を取得時に例外が発生しました。", dtex);
                    throw dtex;
                }
                return userInfoAccessRight;
            }
            catch (DTSmartException)
            {
                // Rethrown as is so the general catch below does not log it a second time.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error("ユーザー情報を取得時に例外が発生しました。", ex);
                // The original exception is logged here and replaced with a bare DTSmartException,
                // which Execute ignores.
                throw new DTSmartException();
            }
        }

        /// <summary>
        /// 会計ライセンス情報有無の有無を判定
        /// </summary>
        /// <param name="userInfo">ユーザー情報</param>
        private bool HasDestKaikeiLicence(UInfoAR userInfo)
        {
            // True if any destination has at least one shared business data passing
            // HasKaikeiLicence; a null shared list counts as none, and an empty DestList gives
            // false.
            return userInfo.DestList.Exists(c =>
            {
                if (c.ShareBnsDataList != null)
                {
                    return c.ShareBnsDataList.Exists(d =>
                    {
                        return HasKaikeiLicence(d);
                    });
                }
                return false;
            });
        }

        /// <summary>
        /// アクセス可能な領域情報(非管理者ロール)取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        private List<Office> RequestAccessibleSmartArea(string accessToken)
        {
            try
            {
                GetSmartAreaList getSmartAreaList = new GetSmartAreaList();
                Logger.Info("アクセス可能な領域一覧を取得します。");

                SmartAreaListResponseDto smartAreaList = getSmartAreaList.Execute(accessToken);
                // A response flagged as an error becomes DTSmartException with the server error
                // code and detail.
                if (smartAreaList.HasError)
                {
                    DTSmartException dtex = new DTSmartException(smartAreaList.ErrorCode, smartAreaList.ErrorDetail);
                    Logger.Error("アクセス可能な領域一覧取得時にエラーが発生しました。", dtex);
                    throw dtex;
                }
                // Only the office array of the result is used by the caller.
                return smartAreaList.Result.OfficeArrayList;
            }
            catch (DTSmartException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error("アクセス可能な領域一覧取得時に例外が発生しました。", ex);
                throw new DTSmartException();
            }
        }

        /// <summary>
        /// スマート(記帳DT)ユーザに所属する事業所データIDを取得
        /// </summary>
        /// <param name="officeList">アクセス可能な領域情報(非管理者ロール)</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        private Office GetBnsDataIdKaikeiDT(List<Office> officeList, Guid jigyoshoToken)
        {
            // Guid.ToString() gives lowercase hex with hyphens, so CompanyToken must be in that
            // exact form to match.
            return officeList.FirstOrDefault(d => d.CompanyToken == jigyoshoToken.ToString());
        }

        /// <summary>
        /// スマート証憑管理の業務データIDを取得
        /// </summary>
        /// <param name="userInfo">ユーザー情報</param>
        /// <param name="bnsDataID">業務データID</param>
        private string GetBnsDataIdVouchers(UInfoAR userInfo, string bnsDataID)
        {
            // Finds the first client whose shared list holds the open accounting business data
            // with a licence; the vouchers data is then looked up in that same client's list, so
            // both must belong to one client.
            var dest = userInfo.DestList.FirstOrDefault(c =>
                              c.ShareBnsDataList != null &&
                              c.ShareBnsDataList.Exists(d =>
                                            d.BnsDataId == bnsDataID && HasKaikeiLicence(d)));
            if (dest != null)
            {
                // Only the first entry of type "vouchers" is used if the client shares several.
                var bnsDataVouchers = dest.ShareBnsDataList.FirstOrDefault(d => d.BnsDataType == "vouchers");
                if (bnsDataVouchers != null)
                {
                    return bnsDataVouchers.BnsDataId;
                }
                else
                {
                    Logger.Info("共有設定中の顧問先がスマート証憑管理の業務データを持っていません。");
                }
            }
            else
            {
                Logger.Info("共有設定中の顧問先が登録されていないか、登録済みだが記帳代行ライセンスが付与されていません。");
            }
            // An empty string tells Execute there is nothing to notify.
            return string.Empty;
        }

        /// <summary>
        /// スマート証憑管理業務データ情報を取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        private List<BnsDataInfoVouchers> GetVouchersBnsDatas(string accessToken, Guid jigyoshoToken)
        {
            try
            {
                GetVouchersBnsDataList getVouchersBnsDataList = new GetVouchersBnsDataList();
                Logger.Info("スマート証憑管理業務データ情報を取得します。");
                var vouchersBnsDataList = getVouchersBnsDataList.Execute(accessToken, jigyoshoToken);

                // The status is compared as the literal string "error"; any other value is treated
                // as success.
                if (vouchersBnsDataList.Status == "error")
                {
                    DTSmartException dtex =
                                new DTSmartException(vouchersBnsDataList.ErrorCode, vouchersBnsDataList.Message);
                    Logger.Error("スマート証憑管理業務データ情報取得時にエラーが発生しました。", dtex);
                    throw dtex;
                }

                //ユーザに所属する事業所を先頭に追加
                List<BnsDataInfoVouchers> bnsDatasVouchers
                    = new List<BnsDataInfoVouchers>() { new BnsDataInfoVouchers(vouchersBnsDataList.UserBnsData) };

                //ユーザが共有設定された事業所を末尾に追加
                bnsDatasVouchers.AddRange(vouchersBnsDataList.DestBnsDataList.Select(
                                 bnsData => new BnsDataInfoVouchers(bnsData)));
                return bnsDatasVouchers;
            }
            catch (DTSmartException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error("スマート証憑管理業務データ情報取得時に例外が発生しました。", ex);
                throw new DTSmartException();
            }
        }

        /// <summary>
        /// 会計連携設定通知判定
        /// </summary>
        /// <param name="bnsDataId">会計業務データID</param>
        /// <param name="bnsDatasVouchers">スマート証憑管理業務データ情報</param>
        private bool IsNotifyVouchersSetting(
                string bnsDataId, List<BnsDataInfoVouchers> bnsDatasVouchers, out BnsDataInfoVouchers bnsDataVouchers)
        {
            // Matches by exact string equality against the ID from GetBnsDataIdVouchers.
            bnsDataVouchers = bnsDatasVouchers.FirstOrDefault(d => d.BnsDataId == bnsDataId);
            if (bnsDataVouchers != null)
            {
                // Any status other than 1 notifies, so both 0 and a status of -1 from the server
                // count; only an explicit 1 stays silent.
                return bnsDataVouchers.Status != 1;
            }
            // A default instance (Status -1, null ID and name) replaces null so the caller can
            // read it; returning false means no dialog.
            bnsDataVouchers = new BnsDataInfoVouchers();
            return false;
        }

        /// <summary>
        /// 会計連携設定通知ダイアログを表示
        /// </summary>
        /// <param name="officeNameSmart">スマート 事業所名</param>
        /// <param name="officeNameVouchers">スマート証憑管理 業務データ名</param>
        private bool ShowNotifyVouchersSetting(string officeNameSmart, string officeNameVouchers)
        {
            //会計連携設定通知ダイアログ表示/開く押下まで処理待ち
            _waitingManager.ShowNotifyVouchersSetting(officeNameSmart, officeNameVouchers).WaitOne();
            // Read only after the wait returns, because the dialog sets this flag when the user
            // closes it.
            return _waitingManager.IsShowVouchers;
        }

        /// <summary>
        /// スマート証憑管理WebPage表示
        /// </summary>
        /// <param name="bnsDataID">会計業務データID</param>
        private void ShowVouchersWebPage(string bnsDataID)
        {
            // The dialog's window handle is passed on to the web display call below.
            IntPtr hWnd = _waitingManager.GetDialogHandle();
            // For an ID of 123 this appends "Settings?selectedTab=KaikeiLink&bns_data_id=123" to
            // the configured vouchers base URL.
            string url = PublicURLManager.Singleton.VouchersMNGURL
                                + string.Format("Settings?selectedTab=KaikeiLink&bns_data_id={0}", bnsDataID);
            //この処理の呼出を管理しているユーザーアカウントで開くwebページ表示
            IShowWebWithAuth showWeb = new ShowWebWithAuth();
            showWeb.Execute(hWnd, url, false);
        }
        /// <summary>
        /// 会計ライセンスを所持しているか否か
        /// </summary>
        /// <param name="bnsData">業務データ情報</param>
        /// <returns>true:所持している</returns>
        private bool HasKaikeiLicence(ShareBnsData bnsData)
        {
            // Both conditions are needed: for example, type "dt_kaikei" with an empty LicenceList
            // gives false.
            return IsKaikeiBnsDataType(bnsData.BnsDataType) && bnsData.LicenceList.Count > 0;
        }
        private bool IsKaikeiBnsDataType(string bnsDataType)
        {
            // Only these two exact, case-sensitive type strings count as accounting data.
            return bnsDataType == "dt_kaikei" || bnsDataType == "dt_kaikei_ae";
        }
    }
}
