/*
 * Drives one modal waiting dialog for the smart transaction import, whose frame switches pages as
 * the import moves on. The constructor builds the view model, the dialog and a navigation manager
 * bound to the dialog's frame. Show blocks in ShowDialog, so the screen methods run while it is
 * open: each resets the common buttons, sets view-model flags and navigates through Invoke, which
 * marshals onto the dialog's dispatcher. Screens that wait for the user reset the one shared
 * ManualResetEvent and return it. Dates live on the view model as yyyy/MM/dd strings.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// POBOXスマート取引取込_待機中ダイアログUIマネージャークラス
    /// </summary>
    public class WaitingDialogManager
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingDialogManager()
        {
            this.viewModel = new WaitingViewModel();
            // The view model keeps a reference back to this manager.
            this.viewModel.WaitingDialogManager = this;
            this._dialog = new WaitingDialog();
            this._dialog.DataContext = this.viewModel;
            this._navigationManager = new NavigationManager();
            // Navigation goes through the frame's NavigationService, so each Move* call swaps the
            // frame content.
            this._navigationManager.navigation = this._dialog.frame.NavigationService;

            // StartDate must be set before BanDealingDate, whose setter reads StartDate; with both
            // at MinValue the check MinValue <= MinValue passes and MinValue is stored.
            this.StartDate = DateTime.MinValue;
            this.EndDate = DateTime.MinValue;
            this.BanDealingDate = DateTime.MinValue;
        }

        #endregion

        /// <summary>
        /// Bound to the dialog frame in the constructor and exposed read-only.
        /// </summary>
        readonly NavigationManager _navigationManager;
        public NavigationManager NavigationManager
        {
            get
            {
                return this._navigationManager;
            }
        }

        #region プロパティ

        /// <summary>
        /// POBOXスマート取引取込_待機中ダイアログクラス
        /// </summary>
        private WaitingDialog _dialog;

        /// <summary>
        /// 待機中ダイアログ用のViewModel
        /// </summary>
        private WaitingViewModel viewModel;

        #endregion

        #region Beginメソッド

        /// <summary>
        /// 待機中ダイアログ表示
        /// </summary>
        /// <param name="handle">親ウィンドウのハンドル</param>
        public void Show(IntPtr handle)
        {
            this.viewModel.CancelText = "キャンセル";
            // When called on the thread that created the dialog, Invoke navigates at once, so the
            // waiting page is in place before ShowDialog.
            this.MoveWaitingPage();
            WindowInteropHelper wndHelper = new WindowInteropHelper(this._dialog);
            wndHelper.Owner = handle;
            // Blocks until the dialog closes; the other methods act on the open dialog in the
            // meantime.
            this.DialogResult = this._dialog.ShowDialog();
            // A successful relation counts as success even when the dialog returned false or null,
            // e.g. false plus Relationed true gives true; the result is never null after Show.
            this.DialogResult = this.DialogResult.GetValueOrDefault() || viewModel.Relationed;
            this._dialog.DataContext = null;
            // Once the dialog is released, Invoke-based methods and CloseDialog do nothing.
            this._dialog = null;
        }

        #endregion

        #region 途中結果体メソッド

        /// <summary>
        /// WaitingDialogの画面を『DSGUID関連付け中の画面』に設定する
        /// </summary>
        public void ShowRelation()
        {
            // Every screen method starts from the baseline of ResetDisplayControls and then turns
            // on only what its screen needs.
            this.ResetDisplayControls();
            this.viewModel.SetMessage(StaticString.RelationMessage, null, null);
            this.viewModel.ProgressAnimationVisibility = true;
            this.viewModel.RelationVisibility = true;
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            // This and ShowTradingScopeSetting are the screen methods that enable the DS GUID info
            // area.
            this.viewModel.DSGuidInfoIsEnable = true;
            this.MoveWaitingPage();
        }

        /// <summary>
        /// 事業者名不一致エラー画面表示
        /// </summary>
        /// <param name="errorDetail">不一致事業者名</param>
        public WaitHandle ShowOfficeNameMismatchError(string errorDetail)
        {
            this.ResetDisplayControls();
            // The event is reset before the page appears, so a caller waiting on the returned
            // handle blocks until the view model sets it again.
            this.viewModel.ManualResetEvent.Reset();
            this.viewModel.OfficeNameMismatchDetail = errorDetail;
            this.viewModel.RelationVisibility = false;
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveOfficeNameMismatchPage();
            // Every waiting screen returns this same event and resets it, so a wait still in
            // progress when another such screen opens starts blocking again.
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// ダウンロード範囲を設定する画面を表示する
        /// </summary>
        /// <returns>Waiting completed.</returns>
        public WaitHandle ShowTradingScopeSetting()
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            // Only this screen shows and enables the Accept button; ResetDisplayControls hides it
            // on every other screen.
            this.viewModel.AcceptVisibility = true;
            this.viewModel.AcceptIsEnable = true;
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.CancelText = "キャンセル";
            this.viewModel.DSGuidInfoIsEnable = true;
            this.MoveTradingScopeSettingPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// スマート側の預かりデータ取得中画面を表示する
        /// </summary>
        public void ShowRequestingStayData()
        {
            this.ResetDisplayControls();
            this.viewModel.SetMessage(StaticString.RequestingStayData, null, null);
            this.viewModel.ProgressAnimationVisibility = true;
            this.viewModel.RelationVisibility = false;
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveWaitingPage();
        }

        /// <summary>
        /// 日時整合性NGメッセージを表示し、処理待機する
        /// </summary>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowDateTimeMismatchError()
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            // Cancel is relabelled OK and is the only button left visible on this screen.
            this.viewModel.CancelText = "OK";
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveNoDateConsistencyPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// スマート取引取込取込期間外ダウンロード対象データ有で画面を表示し、処理待機する
        /// </summary>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowOutOfRangeData()
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            // Title, main text and checkbox text go to SetMessage, and the checkbox is made
            // visible; ResetDisplayControls does not hide it again.
            this.viewModel.SetMessage(StaticString.NotCaptureDealingTitle, StaticString.OutOfRangeMain, StaticString.OutOfRangeCheck);
            this.viewModel.IsVisibleCheckBox = true;
            this.viewModel.CancelText = "OK";
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveDispAccountingPeriodPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 取込対象データなしで該当画面を表示し、処理待機する
        /// </summary>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowStayDataNone()
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            // Only a title is set; the main and checkbox texts are null.
            this.viewModel.SetMessage(StaticString.NotCaptureImageTitle, null, null);
            this.viewModel.CancelText = "OK";
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveImportDataNonePage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 推論エンジン画面を表示する
        /// </summary>
        public void ShowReasoning()
        {
            this.ResetDisplayControls();
            // The progress slot holds RequestingDealingCount until UpdateReasoningCount reports a
            // percentage, matching its zero-total case.
            this.viewModel.SetMessage(String.Format(StaticString.Reasoning, StaticString.RequestingDealingCount), null, null);
            this.viewModel.ProgressAnimationVisibility = true;
            // Cancel is hidden, and the BackAccount button is shown instead while reasoning runs.
            this.viewModel.CancelVisibility = false;
            this.viewModel.BackAccountVisibility = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveWaitingPage();
        }

        /// <summary>
        /// 取引ダウンロード中画面を表示する
        /// </summary>
        public void ShowDownloadDealing()
        {
            this.ResetDisplayControls();
            this.viewModel.SetMessage(StaticString.DownloadingDealing, null, null);
            this.viewModel.ProgressAnimationVisibility = true;
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelText = "キャンセル";
            // Cancel stays visible but disabled, so the download cannot be cancelled from that
            // button.
            this.viewModel.CancelIsEnable = false;
            this.viewModel.BackAccountVisibility = false;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveWaitingPage();
        }

        /// <summary>
        /// 取込できないデータがある場合の画面を表示し、処理待機する
        /// </summary>
        /// <param name="isNotDownloadSiwake">仕訳未検収フラグ</param>
        /// <param name="isOutOfRangeData">データ取込期間範囲外フラグ</param>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowUnabledConfirmedData(bool isNotDownloadSiwake, bool isOutOfRangeData)
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            // The title follows the first flag and the texts follow the second;
            // isNotDownloadSiwake true with isOutOfRangeData false gives NotCaptureDealingTitle
            // with the OutOfRangeAndUnabledConfirmed main and check texts.
            string title = isNotDownloadSiwake ? StaticString.NotCaptureDealingTitle : StaticString.DownloadDealing;
            string main = isOutOfRangeData ? StaticString.OutOfRangeMain : StaticString.OutOfRangeAndUnabledConfirmedMain;
            string check = isOutOfRangeData ? StaticString.OutOfRangeCheck : StaticString.OutOfRangeAndUnabledConfirmedCheck;
            this.viewModel.SetMessage(title, main, check);
            this.viewModel.IsVisibleCheckBox = true;
            // Cancel is hidden, and the WaitHandleSet button, labelled OK, is shown in its place.
            this.viewModel.CancelVisibility = false;
            this.viewModel.WaitHandleSetVisibility = true;
            this.viewModel.WaitHandleSetText = "OK";
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveDispAccountingPeriodPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 表示設定の連動先事業者の選択コンボボックスの展開を促す画面を表示する
        /// </summary>
        /// <param name="officeNameSmart">スマートで選択した事業者の名称</param>
        /// <param name="officeNameVouchers">Vouchersで選択した事業者の名称</param>
        public WaitHandle ShowNotifyVouchersSetting(string officeNameSmart, string officeNameVouchers)
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            this.viewModel.CancelVisibility = false;
            this.viewModel.WaitHandleSetVisibility = true;
            // The WaitHandleSet button takes the place of Cancel with a set-later label.
            this.viewModel.WaitHandleSetText = "後で設定する";
            this.viewModel.OfficeNameSmart = officeNameSmart;
            this.viewModel.OfficeNameVouchers = officeNameVouchers;
            // IsShowVouchers starts false each time this screen is shown and is read back through
            // the IsShowVouchers property.
            this.viewModel.IsShowVouchers = false;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveNotifyVouchersSettingPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 再試行画面を表示する
        /// </summary>
        /// <param name="message">再試行画面に表示する文言</param>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowRetry(string message)
        {
            this.ResetDisplayControls();
            this.viewModel.ManualResetEvent.Reset();
            this.viewModel.CancelVisibility = false;
            this.viewModel.WaitHandleSetVisibility = true;
            this.viewModel.WaitHandleSetText = "キャンセル";
            // Retried is cleared so that the Retried property reflects only this screen.
            this.viewModel.Retried = false;
            this.viewModel.RetryMessage = message;
            this.viewModel.RetryVisibility = true;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.MoveRetryPage();
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 再試行画面の表示を切り替える
        /// </summary>
        /// <param name="message">再試行画面に表示する文言</param>
        /// <returns>イベントを中断するための戻り値</returns>
        public WaitHandle ShowRetryCancel(string message)
        {
            // Unlike the other screens, this one neither resets controls nor navigates. It changes
            // the retry page already shown, hides the retry area, relabels the WaitHandleSet
            // button OK and rearms the shared event.
            this.viewModel.ManualResetEvent.Reset();
            this.viewModel.WaitHandleSetText = "OK";
            this.viewModel.RetryMessage = message;
            this.viewModel.RetryVisibility = false;
            this.viewModel.DSGuidInfoIsEnable = false;
            return this.viewModel.ManualResetEvent;
        }

        /// <summary>
        /// 表示しているコントロールのみを初期化する
        /// </summary>
        public void ResetDisplayControls()
        {
            // Baseline for every screen: Cancel is visible, enabled and has its default text, and
            // everything else here is hidden or disabled. Messages, IsVisibleCheckBox and the
            // other view-model fields keep their values.
            this.viewModel.ProgressAnimationVisibility = false;
            this.viewModel.AcceptVisibility = false;
            this.viewModel.AcceptIsEnable = false;
            this.viewModel.RelationVisibility = false;
            this.viewModel.CancelText = "キャンセル";
            this.viewModel.CancelVisibility = true;
            this.viewModel.CancelIsEnable = true;
            this.viewModel.BackAccountVisibility = false;
            this.viewModel.WaitHandleSetText = string.Empty;
            this.viewModel.WaitHandleSetVisibility = false;
            this.viewModel.RetryVisibility = false;
            this.viewModel.DSGuidInfoIsEnable = false;
            this.viewModel.DSGuidInfoVisibility = false;
        }
        #endregion

        #region その他の処理

        /// <summary>
        /// Runs the action at once on the dialog's dispatcher thread and otherwise passes it to the
        /// dialog's Invoke; when the dialog has been released the action is dropped silently.
        /// </summary>
        private void Invoke(Action act)
        {
            if (this._dialog != null)
            {
                if (this._dialog.Dispatcher.CheckAccess())
                {
                    act.Invoke();
                }
                else
                {
                    this._dialog.Invoke(act);
                }
            }
        }

        /// <summary>
        /// エラー時のウィンドウの表示を設定する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        public void SetErrorMessage(string errorCode, string errorMessage)
        {
            Invoke(new Action(() => {
                // Sets the cancel button's content on the control itself, not through CancelText;
                // control access needs the dialog's thread, hence the surrounding Invoke.
                this._dialog.BtnCancel.Content = "OK";
                this.viewModel.BackAccountVisibility = false;
                this.viewModel.CancelVisibility = true;
                this.viewModel.CancelIsEnable = true;
                // The DS GUID info area is enabled only when DSGuidInfo holds a non-empty string,
                // e.g. after SetDSGuidInfo.
                this.viewModel.DSGuidInfoIsEnable = !string.IsNullOrEmpty(this.viewModel.DSGuidInfo);
                this.viewModel.DSGuidInfoVisibility = false;
                this.viewModel.RelationFail(errorCode, errorMessage);
            }));
        }

        /// <summary>
        /// WaitingDialogのWindowHandleを取得します
        /// </summary>
        /// <returns>オーナーハンドル</returns>
        public IntPtr GetDialogHandle()
        {
            // Returns the handle kept in the view model's Parent property, not one read from the
            // dialog here.
            return this.viewModel.Parent;
        }

        /// <summary>
        /// ダイアログを閉じます
        /// </summary>
        public void CloseDialog()
        {
            // Does nothing once Show has released the dialog or when the dialog is not visible.
            if (this._dialog != null && this._dialog.IsVisible)
            {
                // Close runs on the dialog's thread, and closing ends the ShowDialog call inside
                // Show.
                Invoke(new Action(() => { this._dialog.Close(); }));
            }
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// スマート取引取込期間範囲の開始日
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Parsed with the invariant culture from the stored yyyy/MM/dd string, so any time
                // of day is lost: a value set at 14:30 reads back at midnight.
                return DateTime.Parse(this.viewModel.StartDate, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // Stored as a yyyy/MM/dd string in the invariant culture, which the getter parses
                // back.
                this.viewModel.StartDate = value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// スマート取引取込期間範囲の終了日
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // Same string round trip as StartDate, with the time of day dropped.
                return DateTime.Parse(this.viewModel.EndDate, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                this.viewModel.EndDate = value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// 取引取込禁止日
        /// </summary>
        public DateTime BanDealingDate
        {
            get
            {
                return DateTime.Parse(this.viewModel.BanDealingDate, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // スマート取引取込期間範囲の開始日が取引取込禁止日以下の場合のみ処理を行う。
                if (this.StartDate <= value)
                {
                    // Accepted only when not before StartDate, which is itself parsed from the
                    // view model string at this point.
                    this.viewModel.BanDealingDate = value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    // Earlier dates are stored as DateTime.MinValue, e.g. a value one day before
                    // StartDate reads back as MinValue.
                    this.viewModel.BanDealingDate = DateTime.MinValue.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// キャンセルの有無
        /// </summary>
        public bool Cancelled
        {
            get
            {
                // True if the dialog result is false or the view model asked to close. Before Show
                // the result is null, so only CloseWindow counts, and a false overridden by
                // Relationed does not count.
                return this.DialogResult == false || this.viewModel.CloseWindow;
            }
        }

        /// <summary>
        /// ダイアログの結果(OK or CANCEL)
        /// </summary>
        public bool? DialogResult { get; protected set; }

        /// <summary>
        /// 正常に関連付けされたか
        /// </summary>
        public bool Relationed
        {
            get
            {
                return this.viewModel.Relationed;
            }
        }

        /// <summary>
        /// リトライボタンが押されたか
        /// </summary>
        public bool Retried
        {
            get
            {
                return this.viewModel.Retried;
            }
        }

        /// <summary>
        /// DSGUIDの再作成が必要か
        /// </summary>
        public bool ReCreateDSGuid
        {
            get
            {
                return this.viewModel.ReCreateDSGuid;
            }
        }

        /// <summary>
        /// 再度ブラウザモードで実行するか
        /// </summary>
        public bool RerunBrowserMode
        {
            get
            {
                return this.viewModel.RerunBrowserMode;
            }
        }

        /// <summary>
        /// 推論処理のキャンセルが要求されたか
        /// </summary>
        public bool ReasoningCancel
        {
            get
            {
                return this.viewModel.ReasoningCanceled;
            }
            set
            {
                // Written straight to the view model, so either side can raise or clear the
                // reasoning-cancel flag.
                this.viewModel.ReasoningCanceled = value;
            }
        }

        /// <summary>
        /// VouchersのDSGUID設定済画面を設定する/その後取引の再取得処理を行うか
        /// </summary>
        public bool IsShowVouchers
        {
            get
            {
                return this.viewModel.IsShowVouchers;
            }
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// 関連付けボタンの状態を制御する
        /// </summary>
        /// <param name="enable">trueで有効, falseで無効</param>
        public void SetRelationEnabled(bool enable)
        {
            // Enabling also calls ClearRelationed on the view model, while disabling leaves it
            // alone. This goes through Invoke because it sets the button directly.
            Invoke(new Action(() => { this._dialog.BtnRelation.IsEnabled = enable; if (enable) { this.viewModel.ClearRelationed(); } }));
        }

        /// <summary>
        /// 関連付け中画面へのGUID表示文言を設定する
        /// </summary>
        /// <param name="guid">ＤＳＧｕｉｄ</param>
        public void SetDSGuidInfo(Guid guid)
        {
            // Set directly on the view model, without Invoke; SetErrorMessage later checks this
            // string to decide whether to enable the info area.
            this.viewModel.DSGuidInfo = guid.ToString();
        }

        /// <summary>
        /// 推論処理状況の変更
        /// </summary>
        /// <param name="end">終了した件数</param>
        /// <param name="total">総件数</param>
        public void UpdateReasoningCount(double end, double total)
        {
            string percent;
            // A zero total shows the RequestingDealingCount text instead of dividing by zero.
            if (total == 0)
            {
                percent = StaticString.RequestingDealingCount;
            }
            else
            {
                // Rounded down: 2 done of 3 gives 66.66… and shows 66%.
                percent = String.Format("{0}%", Math.Floor(end / total * 100).ToString());
            }
            // Uses the same Reasoning format as ShowReasoning, so only the progress slot changes.
            this.viewModel.SetMessage(String.Format(StaticString.Reasoning, percent), null, null);
        }

        /// <summary>
        /// Each Move* method navigates the frame to one page type through Invoke, so it does
        /// nothing once the dialog is released.
        /// </summary>
        public void MoveWaitingPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.WaitingPage));
            });
        }

        public void MoveOfficeNameMismatchPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.OfficeNameMismatchPage));
            });
        }

        public void MoveConfirmPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.ConfirmPage));
            });
        }

        public void MoveImportDataNonePage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.ImportDataNonePage));
            });
        }

        public void MoveNoDateConsistencyPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.NoDateConsistencyPage));
            });
        }

        public void MoveDispAccountingPeriodPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.DispAccountingPeriodPage));
            });
        }

        public void MoveTradingScopeSettingPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.TradingScopeSettingPage));
            });
        }

        public void MoveRetryPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.RetryPage));
            });
        }

        public void MoveNotifyVouchersSettingPage()
        {
            this.Invoke(() => {
                this.NavigationManager.MovePage(typeof(UI.WaitingDialogPage.NotifyVouchersSettingPage));
            });
        }
        #endregion
    }
}
