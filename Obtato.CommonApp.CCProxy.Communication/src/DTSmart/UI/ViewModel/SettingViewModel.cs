/*
 * Runs a multi-page settings dialog for sharing "smart" accounting data. BeginSmartSettingFlow
 * runs a chain of readiness checks through ISmartSettingBiz on a background worker. From the
 * resulting SmartSettingReadyStatus it moves, through NavigationManager, to the delete,
 * DSGuid-change, destination-list, member-setting, release or not-ready page. Each page's buttons
 * bind to the ICommand properties, whose flows also go through ExecuteBackgroundWorker and record
 * the chosen operation in ExecAction before moving to the finish or setting page. State gathered
 * by the first flow (AccessToken, AccessibleOfficeList, KaikeiOpenSmartArea, DestList, IsPapUser)
 * is read by every later flow, so BeginSmartSettingFlow has to complete first.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;
using System.Diagnostics;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// A single instance serves every page of the dialog, because MovePage hands this object to
    /// each page it opens. Dispatcher, MyHandle, DSGuid, JsonDataPath and BumonDataPath are read
    /// here but never assigned in this class, so the host sets them before BeginSmartSettingFlow
    /// runs.
    /// </summary>
    public class SettingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// DTSmart用設定ViewModelコンストラクタ
        /// </summary>
        public SettingViewModel()
        {
            // MovePage and CloseDialog both go through this manager, so it is created before any
            // page can be shown.
            this.NavigationManager = new NavigationManager();
        }

        /// <summary>
        /// Shiftキーが押下されているかをチェックします。
        /// </summary>
        /// <returns></returns>
        public bool IsKeyDownShiftKey()
        {
            // Reads the live keyboard state each time it is called, not a value captured when the
            // dialog opened. BeginSmartSettingFlow calls it from inside its worker, so holding
            // Shift while the checks run switches the flow to the maintenance branches.
            return (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
        }

        /// <summary>
        /// DSGuid変更機能がサポートされているメインソフトのバージョン
        /// </summary>
        private static readonly Version DSGuidChangeSupportedVersion = new Version("29.0.0");

        /// <summary>
        /// メインソフトのバージョン情報を取得
        /// </summary>
        /// <returns></returns>
        private Version GetApplicationVersion()
        {
            return new Version(FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath).FileVersion);
        }


        /// <summary>
        /// Records which operation the dialog performed. MovePageFinish logs by it, and
        /// ShareRelease, DeleteSmartAreaFlow and ShareSettingUserFlow read it to choose their next
        /// step. Values are only compared for equality here and are never combined.
        /// </summary>
        public enum ExecActionList
        {
            None = 0,
            NewSetting = 1,
            ChangeSetting = 2,
            /// <summary>
            /// Set when a share was released as part of picking another target. ShareRelease and
            /// DeleteSmartAreaFlow then return to the setting page instead of the finish page, and
            /// ShareSettingUserFlow skips its office-name confirmation for a non-partner.
            /// </summary>
            ChangeSetting_Release = 4,
            Release = 8,
            Delete = 22,
            ChangeDSGuid = 50
        }


        /// <summary>
        /// 共有設定の事前準備状態種別
        /// </summary>
        public enum SmartSettingReadyStatus : int
        {
            /// <summary>
            /// Only ReadyOK, DeleteSmartArea and ChangeDSGuid lead to working pages. Every other
            /// value sends endReadAccesTokenWorker to NotShareReadyPage, and MovePageNotShareReady
            /// picks its log line from ReadyStatus.
            /// </summary>
            ReadyOK,            //準備完了
            LicenseAuth,        //マイポータルへ ライセンス認証
            CustomerNumber,     //マイポータルへ ユーザー登録
            ObtatoIDLogin,       //弥生IDによるログイン 不備
            ProductRegister,    //マイポータルへ 製品登録
            OfficeName,         //事業者情報の事業者名 不備
            AccessRight,        //メインソフトへ アカウントによりアクセス権 不備
            BnsDataInfo,        //事業者情報 取得情報不備
            NotPartner,         //パートナー以外 スマート取込の事業所使用 不備
            WaitingPartner,     //パートナー より 確認依頼 未対応
            AccessRightDelete,  //メインソフトへ アカウントによりアクセス権(スマート削除追加) 不備
            DeleteSmartArea,    //スマートアクセスデータ初期化
            ChangeDSGuid        //DSGuid変更(メインソフトのスマートデータ連携アクセス権情報がないとき)
        }


        /// <summary>
        /// スマート取引取込の設定の事前準備処理を実施し、処理が問題ない場合は共有設定、問題がある場合はNotReadyページに遷移する
        /// </summary>
        public void BeginSmartSettingFlow()
        {
            // Runs on the BackgroundWorker thread. The checks run in a fixed order and the first
            // one that fails returns its status at once. Along the way the worker fills shared
            // properties (IsKaikeiAE, AccessToken, LoginUserAccountNumList, AccessibleOfficeList,
            // KaikeiOpenSmartArea, BnsInfo, UserBnsData, DestList, IsPapUser), which the
            // completion handler and all later flows read. Reordering steps would leave those
            // properties empty or stale for the steps that need them.
            Func<SmartSettingReadyStatus> readAccesTokenWorker = () =>
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                // Called first, on the same instance whose IsLicenseAuth and IsUserRegistration
                // are checked right after, so the checks see what this call read.
                smartSettingBiz.ReadLicenseAuth();

                //************************
                //ライセンス認証がされていない
                //************************
                if (!smartSettingBiz.IsLicenseAuth)
                {
                    // Returned without MoveNotReadyPage, so this status is never replaced by
                    // WaitingPartner, whichever kind of user is logged in.
                    return SmartSettingReadyStatus.LicenseAuth;
                }

                //************************
                //ユーザー登録がされていない
                //************************
                if (!smartSettingBiz.IsUserRegistration)
                {
                    return SmartSettingReadyStatus.CustomerNumber;
                }

                IsKaikeiAE = smartSettingBiz.ReadKaikeiAE();
                // Needs MyHandle and Dispatcher from the host. The token is kept in AccessToken,
                // and every remote call in the later flows passes that value along.
                AccessToken = smartSettingBiz.ReadAccessToken(MyHandle, Dispatcher);

                //************************
                //アクセストークンがない（弥生IDへのログインがされていない）
                //************************
                if (string.IsNullOrEmpty(AccessToken))
                {
                    // IsPapUser is not known yet at this point, so IsKaikeiAE decides the mapping.
                    // For example, with IsKaikeiAE false and no token, the result is
                    // WaitingPartner instead of ObtatoIDLogin.
                    return MoveNotReadyPage(IsKaikeiAE, SmartSettingReadyStatus.ObtatoIDLogin);
                }

                // RequestUserInfo has to precede ExtractKaikeiAccountNumber and
                // ValidateAuthCustomerNumber on this instance. The extracted list is kept for
                // IsMineSmartArea.
                smartSettingBiz.RequestUserInfo(AccessToken);
                LoginUserAccountNumList = smartSettingBiz.ExtractKaikeiAccountNumber();

                //************************
                //マイポータルの共有情報からメインソフトのユーザー情報と事業者IDビジネスIDの情報が存在しない
                //************************
                if (!smartSettingBiz.ValidateAuthCustomerNumber())
                {
                    return MoveNotReadyPage(IsKaikeiAE, SmartSettingReadyStatus.ProductRegister);
                }

                //************************
                //JSONデータデータベースへ書き込み
                //************************
                var sendResultType = smartSettingBiz.SendSmartInitialAccounting(AccessToken, JsonDataPath);

                //************************
                //マイポータルに保存している事業所名とメインソフトD_GUIDの事業所名を比較
                //************************
                if (sendResultType == SmartInitialAccountingResult.ResultType.OfficeNameMismatch)
                {
                    // Only OfficeNameMismatch stops the flow here. Other non-success results, such
                    // as LoginFail, continue, and they matter again in the Shift branch and the
                    // department step.
                    return SmartSettingReadyStatus.OfficeName;
                }

                //************************
                //共通データベースへ部門データの書き込み
                //************************
                if (SmartInitialAccountingResult.ResultType.Success == sendResultType && !string.IsNullOrEmpty(BumonDataPath))
                {
                    // Department data is sent only when the accounting send succeeded and a
                    // department path was supplied. Its result is not checked.
                    smartSettingBiz.SendSmartInitialBumonSetting(AccessToken, BumonDataPath);
                }

                // This list is fetched before the Shift check because later lookups need it. With
                // Shift held, the flow returns right after this step and skips every business,
                // partner and access check below.
                AccessibleOfficeList = smartSettingBiz.RequestAccessibleSmartArea(AccessToken);

                //*** 以下はShiftキーが押下時の処理 ↓↓↓↓ ***//
                if (IsKeyDownShiftKey())
                {
                    // スマートデータ削除が可能な状態かチェック
                    if (SmartInitialAccountingResult.ResultType.Success == sendResultType)
                    {
                        // スマートデータ削除の確認画面に遷移
                        return SmartSettingReadyStatus.DeleteSmartArea;
                    }

                    // LoginFail時かつDSGuid変更をサポートをしているバージョンの時
                    else if (SmartInitialAccountingResult.ResultType.LoginFail == sendResultType
                        && GetApplicationVersion() >= DSGuidChangeSupportedVersion)
                    {
                        // DSGuid変更の確認画面に遷移
                        return SmartSettingReadyStatus.ChangeDSGuid;
                    }

                    // スマートアクセスデータ(アクセス権管理データ(DT会計(※(AE))))の存在チェック
                    else
                    {
                        // Reached with Shift held when the send neither succeeded nor failed with
                        // LoginFail on a version of at least 29.0.0, for example LoginFail on
                        // 28.x. The status is returned directly, without the MoveNotReadyPage
                        // mapping.
                        Logger.Warn("SMART領域へのアクセス権がありません。");
                        return SmartSettingReadyStatus.AccessRightDelete;
                    }
                }
                //*** Shiftキーが押下時の処理 ↑↑↑↑ ***//

                //************************
                //事前準備不足（事業所情報系不備）
                //************************
                if (!smartSettingBiz.IsMakeBnsInfo())
                {
                    // Mapped by IsKaikeiAE, like the earlier checks, because IsPapUser is assigned
                    // only on the next line.
                    return MoveNotReadyPage(IsKaikeiAE, SmartSettingReadyStatus.BnsDataInfo);
                }

                // From here on, partner status decides the remaining branches, the later
                // MoveNotReadyPage calls, and the page choices in the completion handler and the
                // setting flows.
                IsPapUser = smartSettingBiz.IsPapUser();

                //************************
                //事前準備不足（パートナー以外がスマート取込の事業所を利用）
                //************************
                if (!IsPapUser && IsKaikeiAE)
                {
                    // A non-partner using the AE variant stops here with NotPartner, returned
                    // unmapped.
                    return SmartSettingReadyStatus.NotPartner;
                }

                //************************
                //事業所(IDビジネスID)取得不可（パートナー対応待ち）
                //************************
                if (!IsPapUser && !smartSettingBiz.IsRegistKaikeiCustomerNumber())
                {
                    return SmartSettingReadyStatus.WaitingPartner;
                }

                //************************
                //事業所グループ情報の取得
                //対象事業所を所有していない
                //************************
                if (!smartSettingBiz.HasBusinessShareGroup(IsPapUser))
                {
                    // Unlike the earlier checks, the mapping now uses IsPapUser, so a non-partner
                    // who lacks the group sees WaitingPartner.
                    return MoveNotReadyPage(IsPapUser, SmartSettingReadyStatus.BnsDataInfo);
                }

                //************************
                //マイポータルに保存されているビジネスデータIDに該当するスマート領域がない場合
                //************************
                KaikeiOpenSmartArea = AccessibleOfficeList.Find(c => c.CompanyToken == DSGuid);

                //************************
                //事前準備不足（アクセス権不備）
                //************************
                if (KaikeiOpenSmartArea == null)
                {
                    // KaikeiOpenSmartArea is the accessible office whose CompanyToken equals the
                    // host-supplied DSGuid. A null result means the user cannot reach that area,
                    // and the flow stops with AccessRight (WaitingPartner for a non-partner).
                    Logger.Warn("SMART領域へのアクセス権がありません。");
                    return MoveNotReadyPage(IsPapUser, SmartSettingReadyStatus.AccessRight);
                }

                //分岐で使えるようにデータを取得
                BnsInfo = smartSettingBiz.BnsInfo;
                // Takes the first of the user's own business data entries of either kaikei type.
                // Find returns null when there is none, and the ReadyOK branch of the completion
                // handler checks for that.
                UserBnsData = smartSettingBiz.UserBnsDataList.Find(c => c.BnsDataType == "dt_kaikei" || c.BnsDataType == "dt_kaikei_ae");
                DestList = new DestList();

                // DestList is rebuilt from scratch on each run and keeps only destinations that
                // share a kaikei-type entry with a non-empty account number or at least one
                // licence. BnsGrpList filters these again by a non-empty BnsDataId.
                foreach (var dest in smartSettingBiz.DestList.FindAll(c => c.ShareBnsDataList.Exists(d => (d.BnsDataType == "dt_kaikei" || d.BnsDataType == "dt_kaikei_ae") && (d.ContractInfoList.Exists(e => !string.IsNullOrEmpty(e.AccountNum)) || d.LicenceList.Count != 0))))
                {
                    DestList.Add(dest);
                }

                //スマート利用経験が無い場合はスマート共有時に自動的に連携データリストにマイポタに保存されているビジネスデータIDで設定する
                if (!IsPapUser && string.IsNullOrEmpty(KaikeiOpenSmartArea.BusinessDataID) && !IsKeyDownShiftKey())
                {
                    // Automatic setting for a non-partner whose open area has no BusinessDataID
                    // yet. Shift is read again here, so this path is skipped only if Shift was
                    // pressed after the earlier check. The target is the accessible office holding
                    // the user's own BnsDataId, or a new Office carrying just that ID.
                    TargetSmartArea = AccessibleOfficeList.Find(mypot => mypot.BusinessDataID == UserBnsData.BnsDataId);
                    if (TargetSmartArea == null)
                    {
                        TargetSmartArea = new Office();
                        TargetSmartArea.BusinessDataID = UserBnsData.BnsDataId;
                    }

                    // The boolean result of this share call picks the recorded action. True
                    // records NewSetting; false records ChangeSetting along with the user's own
                    // licence state, which ShareRelease and DeleteSmartAreaFlow later read to
                    // return to the setting page.
                    if (smartSettingBiz.ShareSettingSmartArea(AccessToken, KaikeiOpenSmartArea.CompanyToken, TargetSmartArea.BusinessDataID, true))
                    {
                        ExecAction = ExecActionList.NewSetting;
                    }
                    else
                    {
                        HasTargetKichoLicence = UserBnsData.LicenceList.Any();
                        ExecAction = ExecActionList.ChangeSetting;
                    }
                }
                // ReadyOK is returned on the automatic path too.
                // KaikeiOpenSmartArea.BusinessDataID is not updated locally, so the completion
                // handler still sends a non-partner to the member setting page.
                return SmartSettingReadyStatus.ReadyOK;
            };

            // Raised by RunWorkerCompleted, on the thread whose synchronization context
            // RunWorkerAsync captured. It only runs when ErrorMessage is empty, because
            // ExecuteBackgroundWorker otherwise goes to the error page.
            Action<SmartSettingReadyStatus> endReadAccesTokenWorker = result =>
            {
                // Stored so that MovePageNotShareReady can pick its log line.
                ReadyStatus = result;

                //********************************
                //スマートアクセスデータの初期化
                //********************************
                if (SmartSettingReadyStatus.DeleteSmartArea == ReadyStatus)
                {
                    // On the delete path, TargetSmartArea is a fresh Office whose only field is
                    // the DSGuid token. DeleteSmartAreaFlow deletes by
                    // TargetSmartArea.CompanyToken.
                    TargetSmartArea = new Office();
                    TargetSmartArea.CompanyToken = DSGuid;
                    MovePageDeleteSmartArea();
                }

                //********************************
                //DSGuidの変更
                //********************************
                else if (SmartSettingReadyStatus.ChangeDSGuid == ReadyStatus)
                {
                    MovePageChangeDSGuid();
                }

                //********************************
                //事業所の利用準備完了
                //********************************
                else if (SmartSettingReadyStatus.ReadyOK == ReadyStatus)
                {
                    // An empty BusinessDataID means the open area is not shared yet. A partner
                    // then picks a destination from the list, and anyone else goes straight to the
                    // member setting page.
                    if (string.IsNullOrEmpty(KaikeiOpenSmartArea.BusinessDataID))
                    {
                        if (IsPapUser)
                        {
                            MovePageDestinationList();
                        }
                        else
                        {
                            MovePageShareSettingMember();
                        }
                    }
                    else
                    {
                        // The area is already shared, so the page shows what it is shared with.
                        // TargetSmartArea is looked up by the same token that located
                        // KaikeiOpenSmartArea.
                        TargetSmartArea = AccessibleOfficeList.Find(mypot => mypot.CompanyToken == KaikeiOpenSmartArea.CompanyToken);
                        TargetBnsName = string.Empty;

                        // If the shared ID is the user's own business data, the labels come from
                        // BnsInfo. Otherwise they come from the destination in DestList that
                        // shares that ID.
                        if (UserBnsData != null && KaikeiOpenSmartArea.BusinessDataID == UserBnsData.BnsDataId)
                        {
                            TargetBnsName = BnsInfo.BnsName;
                            TargetDestinationLabel = BnsInfo.BnsName;
                            HasTargetKichoLicence = UserBnsData.LicenceList.Any();
                        }
                        else
                        {
                            var dest = DestList.Find(c => c.ShareBnsDataList.Exists(d => d.BnsDataId == KaikeiOpenSmartArea.BusinessDataID));
                            // The name falls back to an empty string when the destination carries
                            // no business info, while the label always comes from
                            // DestInfo.AdvDestName.
                            TargetBnsName = dest.DestBnsInfo == null ? string.Empty : dest.DestBnsInfo.BnsName;
                            TargetDestinationLabel = dest.DestInfo.AdvDestName;
                            HasTargetKichoLicence = dest.ShareBnsDataList.Any(c => (c.BnsDataType == "dt_kaikei" || c.BnsDataType == "dt_kaikei_ae") && c.LicenceList.Any());
                        }
                        MovePageShareRelease();
                    }
                }
                //********************************
                //事前準備不備
                //********************************
                else
                {
                    // Covers every remaining status, that is all the not-ready values.
                    MovePageNotShareReady();
                }
            };

            // Returns at once and the work continues in the background. If another worker is still
            // marked busy, nothing runs and no page changes.
            ExecuteBackgroundWorker(readAccesTokenWorker, endReadAccesTokenWorker);
        }

        /// <summary>
        /// スマート取引取込の設定の事前準備処理を実施し、事前準備完了以外の場合のNotReadyページ遷移先を決める
        /// </summary>
        /// <param name="IsPap"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public SmartSettingReadyStatus MoveNotReadyPage(bool IsPap, SmartSettingReadyStatus status)
        {
            // Only maps the status and does not navigate. For example, (false, ObtatoIDLogin)
            // gives WaitingPartner, and (true, AccessRight) gives AccessRight unchanged.
            return IsPap ? status : SmartSettingReadyStatus.WaitingPartner;
        }

        /// <summary>
        /// スマートアクセスデータ(アクセス権管理データ(DT会計(※(AE))))削除
        /// </summary>
        /// <param name="o"></param>
        public void ResetSmartAreaFlow(object o)
        {
            // Deletes by the token of KaikeiOpenSmartArea and records Delete, so MovePageFinish
            // logs the initialisation message.
            Func<bool> deleteSmartAreaWorker = () =>
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                smartSettingBiz.DeleteSmartArea(AccessToken, KaikeiOpenSmartArea.CompanyToken);
                ExecAction = ExecActionList.Delete;

                return true;
            };

            Action<bool> endDeleteSmartAreaWorker = _ =>
            {
                MovePageFinish();
            };

            ExecuteBackgroundWorker(deleteSmartAreaWorker, endDeleteSmartAreaWorker);
        }

        /// <summary>
        /// 共有設定を実行
        /// </summary>
        /// <param name="o"></param>
        public void ShareSettingUserFlow(object o)
        {
            //********************************
            //顧問先スマート取引取込の設定時の確認
            //********************************
            if (IsPapUser)
            {
                // A partner is asked to confirm only when the open area's office name differs from
                // the chosen destination label. MSG1105 is used when no business name is known,
                // and MSG1104 otherwise.
                if (KaikeiOpenSmartArea.OfficeName != TargetDestinationLabel)
                {
                    var message = string.Empty;

                    if (string.IsNullOrEmpty(TargetBnsName))
                    {
                        message = string.Format(Properties.Resources.MSG1105, TargetDestinationLabel, KaikeiOpenSmartArea.OfficeName);
                    }
                    else
                    {
                        message = string.Format(Properties.Resources.MSG1104, TargetDestinationLabel, TargetBnsName, KaikeiOpenSmartArea.OfficeName);
                    }

                    // The dialog defaults to No, and any answer other than Yes leaves before a
                    // worker starts, so nothing is changed remotely.
                    if (MessageBox.Show(message, "スマート取引取込の設定", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }
            }

            //************************
            //ユーザー スマート取引取込の設定時の確認
            //************************
            else if (ExecAction != ExecActionList.ChangeSetting_Release && KaikeiOpenSmartArea.OfficeName != BnsInfo.BnsName)
            {
                // A non-partner confirms when the open area's name differs from their own business
                // name. This is skipped with ChangeSetting_Release, after a release that returned
                // to this page.
                var message = string.Format(Properties.Resources.MSG1103, BnsInfo.BnsName, KaikeiOpenSmartArea.OfficeName);
                if (MessageBox.Show(message, "スマート取引取込の設定", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
                {
                    return;
                }
            }

            //********************************
            //共有設定
            //********************************
            Func<bool> shareSettingWorker = () =>
            {
                // The first call uses true. If it fails, the target's current share is released,
                // ChangeSetting_Release is recorded and false is returned, so completion reopens
                // the setting page. If it succeeds, a second call with false follows, and
                // ExecAction keeps its earlier value for the finish log.
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                if (!smartSettingBiz.ShareSettingSmartArea(AccessToken, KaikeiOpenSmartArea.CompanyToken, TargetSmartArea.BusinessDataID, true))
                {
                    smartSettingBiz.ReleaseSmartArea(AccessToken, TargetSmartArea.CompanyToken, TargetSmartArea.BusinessDataID);
                    ExecAction = ExecActionList.ChangeSetting_Release;
                    return false;
                }
                smartSettingBiz.ShareSettingSmartArea(AccessToken, KaikeiOpenSmartArea.CompanyToken, TargetSmartArea.BusinessDataID, false);
                return true;
            };

            Action<bool> endShareSettingWorker = result =>
            {
                if (result)
                {
                    MovePageFinish();
                }
                else
                {
                    MovePageShareSetting();
                }
            };

            ExecuteBackgroundWorker(shareSettingWorker, endShareSettingWorker);
        }

        /// <summary>
        /// Chooses the setting page by partner status. Used after a release, a failed share or a
        /// delete that has to return to target selection.
        /// </summary>
        private void MovePageShareSetting()
        {
            if (IsPapUser)
            {
                MovePageShareSettingPAP();
            }
            else
            {
                MovePageShareSettingMember();
            }
        }

        /// <summary>
        /// パートナーの共有設定を実行
        /// </summary>
        /// <param name="dest"></param>
        public void ShareSettingPAPFlow(object dest)
        {
            Func<bool> shareSettingWorker = () =>
            {
                // The command parameter is the BnsGrp chosen on the destination list, as built by
                // BnsGrpList.
                BnsGrp selectedBnsGrpInfo = (dest as BnsGrp);

                // When no accessible area holds this ID, an empty Office stands in, so the name,
                // token and contract fields copied below keep Office's defaults.
                Office office = AccessibleOfficeList.Find(x => x.BusinessDataID == selectedBnsGrpInfo.BnsDataId);
                if (office == null)
                {
                    office = new Office();
                }
                // A new object is built and the fields copied, so edits to TargetSmartArea leave
                // the entries of AccessibleOfficeList untouched.
                TargetSmartArea = new Office();

                TargetDestinationLabel = selectedBnsGrpInfo.DestinationName;
                TargetBnsName = selectedBnsGrpInfo.BnsName;
                TargetSmartArea.OfficeName = office.OfficeName;
                TargetSmartArea.BusinessDataID = selectedBnsGrpInfo.BnsDataId;
                TargetSmartArea.CompanyToken = office.CompanyToken;
                TargetSmartArea.SvcContractID = office.SvcContractID;
                HasTargetKichoLicence = selectedBnsGrpInfo.HasKichoLicence;

                // HasSmartArea is true when BnsGrpList found an accessible office for this ID,
                // which makes this a change of an existing area rather than a new setting.
                ExecAction = selectedBnsGrpInfo.HasSmartArea ? ExecActionList.ChangeSetting : ExecActionList.NewSetting;

                return true;
            };

            // The worker makes no remote call, but running through ExecuteBackgroundWorker means a
            // selection is ignored while another worker is busy, and any earlier ErrorMessage
            // leads to the error page.
            Action<bool> endShareSettingWorker = result =>
            {
                MovePageShareSettingPAP();
            };

            ExecuteBackgroundWorker(shareSettingWorker, endShareSettingWorker);
        }

        /// <summary>
        /// 顧問先一遍を戻る押下時の処理
        /// </summary>
        public void BackDestinationListPageFlow()
        {
            Func<bool> shareSettingWorker = () =>
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                // Refreshes the accessible areas so that BnsGrpList, which rebuilds on every read,
                // shows current FileName and HasSmartArea values when the list page reopens.
                AccessibleOfficeList = smartSettingBiz.RequestAccessibleSmartArea(AccessToken);

                return true;
            };

            Action<bool> endShareSettingWorker = result =>
            {
                //顧問先一覧の生成
                MovePageDestinationList();
            };

            ExecuteBackgroundWorker(shareSettingWorker, endShareSettingWorker);
        }

        /// <summary>
        /// パートナー解除の処理
        /// </summary>
        /// <param name="o"></param>
        public void PreUnShareFlow(object o)
        {
            Func<bool> preShareReleaseWorker = () =>
            {
                return true;
            };

            // The worker does nothing, and completion always opens the page where the partner
            // picks what to do with the released data.
            Action<bool> endPreShareReleaseWorker = result =>
            {
                //共有設定解除後の対応選択画面に遷移
                MovePagePreShareRelease();
            };

            ExecuteBackgroundWorker(preShareReleaseWorker, endPreShareReleaseWorker);
        }

        /// <summary>
        /// 共有解除を処理
        /// </summary>
        /// <param name="o"></param>
        public void ShareRelease(object o)
        {
            Func<bool> ShareReleaseWorker = () =>
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                // Releases the current target's share. The recorded action then decides the next
                // page: a ChangeSetting becomes ChangeSetting_Release and returns to the setting
                // page, and anything else becomes Release and ends on the finish page.
                smartSettingBiz.ReleaseSmartArea(AccessToken, TargetSmartArea.CompanyToken, TargetSmartArea.BusinessDataID);

                if (ExecAction == ExecActionList.ChangeSetting)
                {
                    ExecAction = ExecActionList.ChangeSetting_Release;
                }
                else
                {
                    ExecAction = ExecActionList.Release;
                }

                return true;
            };

            Action<bool> endShareReleaseWorker = result =>
            {
                if (ExecAction == ExecActionList.Release)
                {
                    MovePageFinish();
                }
                else
                {
                    MovePageShareSetting();
                }
            };

            ExecuteBackgroundWorker(ShareReleaseWorker, endShareReleaseWorker);
        }

        /// <summary>
        /// 共有解除を実行
        /// </summary>
        public void ShareReleaseFlow(object o)
        {
            // Release is recorded before branching. A non-partner's ShareRelease therefore keeps
            // Release and finishes, and a partner's later ReleaseCommand or DeleteCommand also
            // ends on the finish page.
            ExecAction = ExecActionList.Release;

            if (IsPapUser)
            {
                PreUnShareFlow(null);
            }
            else
            {
                ShareRelease(null);
            }
        }

        /// <summary>
        /// スマートアクセスデータを削除を実行
        /// </summary>
        /// <param name="o"></param>
        public void DeleteSmartAreaFlow(object o)
        {
            Func<bool> deleteSmartAreaWorker = () =>
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                // Deletes by TargetSmartArea's token, which is the DSGuid-only Office on the Shift
                // path or the chosen target otherwise.
                smartSettingBiz.DeleteSmartArea(AccessToken, TargetSmartArea.CompanyToken);

                // ChangeSetting becomes ChangeSetting_Release and returns to the setting page.
                // Release is kept so the finish log reports a release, and every other value
                // becomes Delete.
                if (ExecAction == ExecActionList.ChangeSetting)
                {
                    ExecAction = ExecActionList.ChangeSetting_Release;
                }
                else if (ExecAction == ExecActionList.Release)
                {
                    ExecAction = ExecActionList.Release;
                }
                else
                {
                    ExecAction = ExecActionList.Delete;
                }

                return true;
            };

            Action<bool> endDeleteSmartAreaWorker = result =>
            {
                if (ExecAction != ExecActionList.ChangeSetting_Release)
                {
                    MovePageFinish();
                }
                else
                {
                    MovePageShareSetting();
                }
            };

            ExecuteBackgroundWorker(deleteSmartAreaWorker, endDeleteSmartAreaWorker);
        }

        /// <summary>
        /// 終了するエラーページのエラーメッセージの設定
        /// </summary>
        /// <param name="errCode"></param>
        public void SetErrorMessage(string errCode)
        {
            // The raw code is kept in ErrorCode, and only ErrorMessage decides whether worker
            // completion goes to the error page. Nothing else in this class assigns ErrorMessage,
            // so once it is set, later completions go there as well.
            ErrorCode = errCode;
            int resultcode = -1;
            //プロセス起因のエラーか判定する
            if (int.TryParse(errCode, out resultcode))
            {
                //プロセス起因のエラー
                switch (resultcode % 1000)
                {
                    // Numeric codes are classified by their last three digits. For example,
                    // "12001" gives 1 and ErrorCode001, "12999" gives 999 and ErrorCode002, and
                    // "12345" also gives ErrorCode002. Negative input keeps its sign: "-1001"
                    // gives -1 and falls to the default. Non-numeric codes such as "E01" use
                    // ErrorCode001.
                    case 1: // プロセスエラー
                        ErrorMessage = string.Format(Properties.Resources.ErrorCode001, errCode);
                        break;
                    case 999: // API起因
                        ErrorMessage = string.Format(Properties.Resources.ErrorCode002, errCode);
                        break;
                    default:
                        ErrorMessage = string.Format(Properties.Resources.ErrorCode002, errCode);
                        break;
                }
            }
            else
            {
                //それ以外のエラー
                ErrorMessage = string.Format(Properties.Resources.ErrorCode001, errCode);
            }
        }

        /// <summary>
        /// 指定されたurlをブラウザで開く（待たない）
        /// </summary>
        /// <param name="url"></param>
        private void ShowWebPage(string url)
        {
            var showWebHelp = new ShowWebHelpByUrl();
            // The current process's main window handle is passed along with the URL.
            var mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
            showWebHelp.Execute(mainWindowHandle, url);
        }

        /// <summary>
        /// Webページがオープンするダイアログのメッセージを表示したあと、urlで指定されたwebpageを開き、ダイアログを閉じる
        /// </summary>
        /// <param name="url"></param>
        /// <param name="text"></param>
        private void ShowWebPageAndDispMessage(string url, string text)
        {
            // The modal message blocks until it is dismissed, and only then is the page opened.
            // Result is set to Abort and CloseWindow raised, so the hosting window can close.
            MessageBox.Show(text, "スマート取引取込の設定", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            ShowWebPage(url);
            Result = ResultType.Abort;
            CloseWindow = true;
        }

        /// <summary>
        /// WebページでMSG1101を表示した後、マイポータルの顧問先一覧ページをブラウザで開く
        /// </summary>
        private void ShowWebPageMSG001()
        {
            // The URL comes from the registry-backed MyportalDestListRedirectURL property, read
            // again at each call.
            string url = MyportalDestListRedirectURL;
            ShowWebPageAndDispMessage(url, Properties.Resources.MSG1101);
        }

        /// <summary>
        /// マイポータルでDT会計スマート取込の案内ページで弥生IDログインを行うのと同様に、スマート取込対象の事業所とユーザーが
        /// 一致していない場合に、GUIをで事業所を選択してログインするのを余儀なくすることで、
        /// 弥生ID連携情報の更新を行わせる。
        /// </summary>
        private void OpenDtLoginFromNotReady()
        {
            // Called for its side effects only: the returned token is discarded and AccessToken is
            // not updated. It runs directly on the UI thread, not through ExecuteBackgroundWorker,
            // then aborts and closes the dialog.
            ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
            smartSettingBiz.ReadAccessToken(MyHandle, Dispatcher);
            Result = ResultType.Abort;
            CloseWindow = true;
        }

        /// <summary>
        /// Webページ上のリンクをクリックすると遷移する次画面。
        /// MSG1102を表示したあと、urlで指定されたwebpageを開き、ダイアログを閉じる
        /// </summary>
        /// <param name="url"></param>
        private void ShowWebPageMSG002(string url)
        {
            // The URL is whatever the page supplied as the command parameter.
            ShowWebPageAndDispMessage(url, Properties.Resources.MSG1102);
        }

        public NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// 指定したページに遷移する
        /// </summary>
        /// <param name="type">遷移するページのType</param>
        public void MovePage(Type type)
        {
            // Every page is built with this view model as its single parameter, which is how all
            // pages share the state gathered by the flows.
            object[] param = { this };
            this.NavigationManager.MovePage(type, param);
        }

        /// <summary>
        /// ExceptionErrrorPageに遷移する
        /// </summary>
        public void MovePageError()
        {
            Logger.Info("エラー通知画面を表示します。");
            Type pagetype = typeof(ErrorPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// DeleteSmartAreaに遷移する
        /// </summary>
        public void MovePageDeleteSmartArea()
        {
            Logger.Info("初期化案内画面を表示します。");
            Type pagetype = typeof(DeleteSmartAreaPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// ChangeDSGuidPageに遷移する
        /// </summary>
        public void MovePageChangeDSGuid()
        {
            Logger.Info("DSGuid変更案内画面を表示します。");
            Type pagetype = typeof(ChangeDSGuidPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// FinishPageに遷移する
        /// </summary>
        public void MovePageFinish()
        {
            switch (ExecAction)
            {
                case ExecActionList.NewSetting:
                case ExecActionList.ChangeSetting_Release:
                    Logger.Info("設定完了(設定)画面を表示します。");
                    break;
                case ExecActionList.Release:
                    Logger.Info("設定完了(設定解除)画面を表示します。");
                    break;
                case ExecActionList.Delete:
                    Logger.Info("設定完了(初期化)画面を表示します。");
                    break;
                case ExecActionList.ChangeDSGuid:
                    Logger.Info("設定完了(DSGuid変更)画面を表示します。");
                    break;
            }
            // Logging depends only on ExecAction. None and ChangeSetting write no line but still
            // open FinishPage, as after a successful share whose action was ChangeSetting.
            Type pagetype = typeof(FinishPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// NotShareReadyPageに遷移する
        /// </summary>
        public void MovePageNotShareReady()
        {
            // ReadyOK, DeleteSmartArea and ChangeDSGuid have no case because
            // endReadAccesTokenWorker routes them to other pages.
            switch (ReadyStatus)
            {
                case SmartSettingReadyStatus.LicenseAuth:
                case SmartSettingReadyStatus.CustomerNumber:
                    Logger.Info("事前準備不足（ユーザー登録不備）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.ObtatoIDLogin:
                    Logger.Info("事前準備不足（弥生IDログイン不備）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.ProductRegister:
                case SmartSettingReadyStatus.BnsDataInfo:
                    Logger.Info("事前準備不足（事業者情報系不備）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.OfficeName:
                    Logger.Info("事前準備不足（事業所名の不一致）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.AccessRight:
                    Logger.Info("事前準備不足（アクセス権不備）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.NotPartner:
                    Logger.Info("事前準備不足（パートナー情報不備）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.WaitingPartner:
                    Logger.Info("事前準備不足（パートナー対応待ち）画面を表示します。");
                    break;
                case SmartSettingReadyStatus.AccessRightDelete:
                    Logger.Info("事前準備不足（アクセス権不備_初期化）画面を表示します。");
                    break;
            }
            Type pagetype = typeof(NotShareReadyPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// スマート取込設定をする画面ページに遷移
        /// </summary>
        public void MovePageShareSettingMember()
        {
            Logger.Info("設定(顧問先)画面を表示します。");
            Type pagetype = typeof(ShareSettingMemberPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// マイポータルの一覧ページに遷移する
        /// </summary>
        public void MovePageDestinationList()
        {
            Logger.Info("顧問先一覧画面を表示します。");
            Type pagetype = typeof(DestinationListPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// スマート取込設定(パートナー)に遷移
        /// </summary>
        public void MovePageShareSettingPAP()
        {
            Logger.Info("設定(パートナー)画面を表示します。");
            Type pagetype = typeof(ShareSettingPAPPage);
            MovePage(pagetype);
        }

        /// <summary>
        /// スマート取込設定解除ページに遷移
        /// </summary>
        public void MovePageShareRelease()
        {
            Logger.Info("設定解除確認画面を表示します。");
            Type pagetype = typeof(ShareReleasePage);
            MovePage(pagetype);
        }

        /// <summary>
        /// スマート取込設定解除後対応ページに遷移
        /// </summary>
        public void MovePagePreShareRelease()
        {
            Logger.Info("設定解除データへの対応選択画面を表示します。");
            Type pagetype = typeof(PreShareReleasePage);
            MovePage(pagetype);
        }

        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        /// <param name="o"></param>
        private void CloseDialog(object o)
        {
            // The current navigation content has to derive from BasePage, since its ResultCode
            // becomes the dialog result before the window is told to close.
            Result = (this.NavigationManager.navigation.Content as BasePage).ResultCode();
            CloseWindow = true;
        }

        private string errorMessage;
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
                // Raised on every assignment, even when the value is unchanged, and from the
                // worker thread when SetErrorMessage runs inside DoWork.
                this.NotifyPropertyChanged("ErrorMessage");
            }
        }
        private List<BnsGrp> bnsGrpList;
        public List<BnsGrp> BnsGrpList
        {
            get
            {
                // Rebuilt from DestList and AccessibleOfficeList on every read, so each binding
                // refresh reflects the latest values of both.
                bnsGrpList = new List<BnsGrp>();
                var bnsName = string.Empty;
                Office workFFFFData = new Office();
                ObservableCollection<BnsGrp> bnsGrps = new ObservableCollection<BnsGrp>();

                foreach (var destList in DestList)
                {
                    string workKaikeiBusinessID = string.Empty;
                    // Only kaikei-type entries with a non-empty BnsDataId and either an account
                    // number or a licence count. A destination with no such entry adds nothing to
                    // the list.
                    ShareBnsData[] workShareBnsDataList = destList.ShareBnsDataList.Where(c => (c.BnsDataType == "dt_kaikei" || c.BnsDataType == "dt_kaikei_ae") && !string.IsNullOrEmpty(c.BnsDataId) && ((c.ContractInfoList.Any(d => !string.IsNullOrEmpty(d.AccountNum))) || c.LicenceList.Any())).ToArray();
                    var temp = workShareBnsDataList.FirstOrDefault();
                    workKaikeiBusinessID = temp != null ? temp.BnsDataId : null;
                    var hasTargetKichoLicence = workShareBnsDataList.Any(d => d.LicenceList.Any());

                    if (workKaikeiBusinessID != null)
                    {
                        bnsName = string.Empty;
                        // Reassigned for each destination. Null means no accessible area holds
                        // this ID, which leaves FileName empty and HasSmartArea false.
                        workFFFFData = AccessibleOfficeList.Find(xx => xx.BusinessDataID == workKaikeiBusinessID && xx.BusinessDataID != null);
                        if (workFFFFData != null)
                        {
                            bnsName = workFFFFData.OfficeName;
                        }

                        var destBnsInfo = destList.DestBnsInfo == null ? string.Empty : destList.DestBnsInfo.BnsName;

                        bnsGrps.Add(new BnsGrp
                        {
                            DestinationCode = destList.DestInfo.AdvDestCode,
                            DestinationName = destList.DestInfo.AdvDestName,
                            BnsName = destBnsInfo,
                            BnsDataId = workKaikeiBusinessID,
                            FileName = bnsName,
                            HasSmartArea = workFFFFData != null,
                            HasKichoLicence = hasTargetKichoLicence
                        });
                    }

                }

                // False sorts before true, so destinations without an area come first, then
                // ordered by code and name. For example, (true, "001") follows (false, "900").
                foreach (var items in new ObservableCollection<BnsGrp>(bnsGrps.OrderBy(m => m.HasSmartArea).ThenBy(m => m.DestinationCode).ThenBy(m => m.DestinationName)))
                {
                    bnsGrpList.Add(items);
                }
                return bnsGrpList;
            }
        }
        public bool IsMineSmartArea
        {
            get
            {
                ISmartSettingBiz smartSettingBiz = new SmartSettingBiz();
                // A new biz instance checks TargetSmartArea's contract ID against the account
                // numbers captured during BeginSmartSettingFlow, so TargetSmartArea has to be set
                // before this is read.
                return smartSettingBiz.ValidateAuthCustomerNumber(
                    this.TargetSmartArea.SvcContractID, this.LoginUserAccountNumList);
            }
        }

        private bool closeWindow = false;
        public bool CloseWindow
        {
            get
            {
                return closeWindow;
            }
            set
            {
                // Notifies only on a real change. Setting true twice raises the event once.
                if (closeWindow != value)
                {
                    closeWindow = value;
                    this.NotifyPropertyChanged("CloseWindow");
                }
            }
        }

        public Dispatcher Dispatcher { get; set; }

        public string ErrorCode { get; set; }
        public IntPtr MyHandle { get; set; }

        public bool IsKaikeiAE { get; set; }

        /// <summary>
        /// Matched against each accessible office's CompanyToken to find KaikeiOpenSmartArea.
        /// </summary>
        public string DSGuid { get; set; }

        /// <summary>
        /// Passed to SendSmartInitialAccounting during the readiness checks.
        /// </summary>
        public string JsonDataPath { get; set; }

        /// <summary>
        /// An empty value skips the department send entirely.
        /// </summary>
        public string BumonDataPath { get; set; }

        public Office KaikeiOpenSmartArea { get; set; }

        public BnsInfoMypage BnsInfo { get; set; }

        public UserBnsData UserBnsData { get; set; }

        public DestList DestList { get; set; }

        public string AccessToken { get; set; } // アクセストークン

        /// <summary>
        /// Set to Abort by the web-page and login actions, or taken from the current page by
        /// CloseDialog.
        /// </summary>
        public ResultType Result { get; set; }

        public bool IsPapUser { get; set; } // 制御タイプによるパートナー制御

        /// <summary>
        /// Filled during the readiness checks and refreshed by BackDestinationListPageFlow. The
        /// target lookups and BnsGrpList search it.
        /// </summary>
        public List<Office> AccessibleOfficeList { get; set; } // アクセス可能な事業所リスト

        public Office TargetSmartArea { get; set; } // 処理対象のスマート事業所データ

        /// <summary>
        /// Filled during the readiness checks and read only by IsMineSmartArea.
        /// </summary>
        public List<string> LoginUserAccountNumList { get; set; } // 自ユーザーの事業所に付与されているCBM口座番号

        private string targetDestinationLabel;
        public string TargetDestinationLabel
        {
            get
            {
                return targetDestinationLabel;
            }
            set
            {
                targetDestinationLabel = value;
                NotifyPropertyChanged("TargetDestinationLabel");
            }
        }

        /// <summary>
        /// ターゲットのBNS名
        /// </summary>
        private string targetBnsName;
        public string TargetBnsName
        {
            get
            {
                return targetBnsName;
            }
            set
            {
                targetBnsName = value;
                NotifyPropertyChanged("TargetBnsName");
            }
        }

        /// <summary>
        /// ターゲットの記帳ライセンス有無
        /// </summary>
        private bool hasTargetKichoLicence;
        public bool HasTargetKichoLicence
        {
            get
            {
                return hasTargetKichoLicence;
            }
            set
            {
                hasTargetKichoLicence = value;
                NotifyPropertyChanged("HasTargetKichoLicence");
            }
        }

        public SmartSettingReadyStatus ReadyStatus { get; set; }

        /// <summary>
        /// Starts as None, so before any flow records an action, MovePageFinish logs nothing.
        /// </summary>
        public ExecActionList ExecAction { get; set; }

        public string MyportalObtatoID
        {
            get
            {
                // A new RegistryManager is created on each read, so the value is not cached. The
                // other two URL properties below work the same way with their own value names.
                IRegistryManager registry = new RegistryManager();
                return registry.GetFromHKLM<string>(Properties.Resources.RegistryKey_DebugServiceURL,
                    Properties.Resources.Registry_MyportalObtatoIDURL,
                    Properties.Resources.MyportalObtatoIDURL
                );
            }
        }

        public string MyportalDestListRedirectURL
        {
            get
            {
                IRegistryManager registry = new RegistryManager();
                return registry.GetFromHKLM<string>(Properties.Resources.RegistryKey_DebugServiceURL,
                    Properties.Resources.Registry_MyportalDestListRedirectURL,
                    Properties.Resources.MyportalDestListRedirectURL
                );
            }
        }

        public string MyportalDestAddRedirectURL
        {
            get
            {
                IRegistryManager registry = new RegistryManager();
                return registry.GetFromHKLM<string>(Properties.Resources.RegistryKey_DebugServiceURL,
                    Properties.Resources.Registry_MyportalDestAddRedirectURL,
                    Properties.Resources.MyportalDestAddRedirectURL
                );
            }
        }

        private ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                // Created on first read and reused afterwards, like every command below.
                if (cancelCommand == null)
                {
                    cancelCommand = new DelegateCommand(
                         new Action<object>(o =>
                         {
                             this.CloseDialog(o);
                         })
                     );
                }
                return cancelCommand;
            }
        }

        private ICommand showWebPageMSG001Command;
        /// <summary>
        /// MSG1101表示後にマイポータルの共有状態設定ページを開くコマンド
        /// </summary>
        public ICommand ShowWebPageMSG001Command
        {
            get
            {
                return showWebPageMSG001Command
                    ?? (showWebPageMSG001Command = new DelegateCommand(o =>
                    {
                        this.ShowWebPageMSG001();
                    }));
            }
        }

        private ICommand openDtLoginFromNotReadyCommand;
        /// <summary>
        /// DT会計スマート取込の案内ページの弥生IDログインボタンを押下したときと同じ処理かつ、ダイアログを閉じるコマンド
        /// </summary>
        public ICommand OpenDtLoginFromNotReadyCommand
        {
            get
            {
                return openDtLoginFromNotReadyCommand
                    ?? (openDtLoginFromNotReadyCommand = new DelegateCommand(o =>
                    {
                        this.OpenDtLoginFromNotReady();
                    }));
            }
        }

        private ICommand showWebPageMSG002Command;
        /// <summary>
        /// MSG1102表示後にマイポータルの画面(ページで指定可能)を開くコマンド
        /// </summary>
        public ICommand ShowWebPageMSG002Command
        {
            get
            {
                return showWebPageMSG002Command
                    ?? (showWebPageMSG002Command = new DelegateCommand(url =>
                    {
                        // The command parameter has to be non-null, since ToString is called on
                        // it.
                        this.ShowWebPageMSG002(url.ToString());
                    }));
            }
        }


        private ICommand shareSettingCommand;
        public ICommand ShareSettingCommand
        {
            get
            {
                return shareSettingCommand
                    ?? (shareSettingCommand = new DelegateCommand(
                        o =>
                        {
                            ShareSettingUserFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// 共有先の選択
        /// </summary>
        private ICommand choiceDestinationCommand;
        public ICommand ChoiceDestinationCommand
        {
            get
            {
                return choiceDestinationCommand
                    ?? (choiceDestinationCommand = new DelegateCommand(
                        o =>
                        {
                            ShareSettingPAPFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// 顧問先一遍を戻る押下時の処理
        /// </summary>
        private ICommand backDestinationListCommand;
        public ICommand BackDestinationListCommand
        {
            get
            {
                return backDestinationListCommand
                    ?? (backDestinationListCommand = new DelegateCommand(
                        o =>
                        {
                            BackDestinationListPageFlow();
                        })
                    );
            }
        }

        /// <summary>
        /// パートナー解除を処理
        /// </summary>
        private ICommand preUnShareCommand;
        public ICommand PreUnShareCommand
        {
            get
            {
                return preUnShareCommand
                    ?? (preUnShareCommand = new DelegateCommand(
                        o =>
                        {
                            PreUnShareFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// スマートデータ削除
        /// </summary>
        private ICommand deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                return deleteCommand
                    ?? (deleteCommand = new DelegateCommand(
                        o =>
                        {
                            DeleteSmartAreaFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// 共有設定解除を処理
        /// </summary>
        private ICommand releaseCommand;
        public ICommand ReleaseCommand
        {
            get
            {
                return releaseCommand
                    ?? (releaseCommand = new DelegateCommand(
                        o =>
                        {
                            ShareRelease(o);
                        })
                    );
            }
        }

        /// <summary>
        /// 共有設定解除を実行
        /// </summary>
        private ICommand showReleaseCommand;
        public ICommand ShowReleaseCommand
        {
            get
            {
                return showReleaseCommand
                    ?? (showReleaseCommand = new DelegateCommand(
                        o =>
                        {
                            ShareReleaseFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// DSGuid変更(アクセス権がない場合)
        /// </summary>
        private ICommand changeDSGuidNoAuthorityCommand;
        public ICommand ChangeDSGuidNoAuthorityCommand
        {
            get
            {
                return changeDSGuidNoAuthorityCommand
                    ?? (changeDSGuidNoAuthorityCommand = new DelegateCommand(
                        o =>
                        {
                            // Runs the same flow as a normal DSGuid change. No separate
                            // no-authority handling exists in this class.
                            ChangeDSGuidFlow(o);
                        })
                    );
            }
        }

        /// <summary>
        /// DSGuid変更
        /// </summary>
        public bool ChangeDSGuid { get; set; }

        /// <summary>
        /// DSGuid変更を実行
        /// </summary>
        /// <param name="o"></param>
        public void ChangeDSGuidFlow(object o)
        {
            Func<bool> shareReleaseWorker = () =>
            {
                // Only the flag and the recorded action are set here; no remote call is made.
                // ChangeDSGuid is not read anywhere in this class.
                ChangeDSGuid = true;
                ExecAction = ExecActionList.ChangeDSGuid;

                return true;
            };

            Action<bool> endShareReleaseWorker = result =>
            {
                MovePageFinish();
            };

            ExecuteBackgroundWorker(shareReleaseWorker, endShareReleaseWorker);
        }

        private bool bgWorkerIsBusy;
        /// <summary>
        /// Raised from DoWork on the worker thread and cleared in RunWorkerCompleted. Every flow
        /// started through ExecuteBackgroundWorker is ignored while it is true.
        /// </summary>
        public bool BGWorkerIsBusy
        {
            get
            {
                return bgWorkerIsBusy;
            }
            set
            {
                bgWorkerIsBusy = value;
                NotifyPropertyChanged("BGWorkerIsBusy");
            }
        }

        public void ExecuteBackgroundWorker<T1>(Func<T1> act, Action<T1> endAct)
        {
            // A second request made while a worker is marked busy is dropped silently, not queued.
            if (BGWorkerIsBusy)
            {
                return;
            }
            // A new BackgroundWorker is used per call, and result is captured by both handlers
            // through the closure.
            var worker = new BackgroundWorker();
            T1 result = default(T1);

            worker.DoWork += (a, b) =>
            {
                BGWorkerIsBusy = worker.IsBusy;
                try
                {
                    // A DTSmartException becomes ErrorMessage and leaves result at default(T1).
                    // Completion then opens the error page instead of calling endAct.
                    result = act();
                }
                catch (DTSmartException dte)
                {
                    SetErrorMessage(dte.ResultCodeStg);
                }
            };

            worker.RunWorkerCompleted += (a, b) =>
            {
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    MovePageError();
                }
                else
                {
                    if (endAct != null)
                    {
                        endAct(result);
                    }
                }
                // BackgroundWorker reports IsBusy as false by the time RunWorkerCompleted is
                // raised, so this clears the busy flag.
                BGWorkerIsBusy = worker.IsBusy;
            };
            worker.RunWorkerAsync();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                // Raised on whichever thread set the property, including the worker thread for
                // BGWorkerIsBusy and ErrorMessage.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

}
