/*
 * Holds the visible state of a waiting dialog shown while the portal is contacted: loading mark,
 * status message and its colour, buttons with their captions and enabled states, error links,
 * fiscal-period text and a hidden handover code. Several commands record which button was pressed
 * in a flag and then signal ManualResetEvent. Code blocked on that event can then read Retried,
 * ReCreateDSGuid, IsShowVouchers or CloseWindow once released. RelationFail and SetMessage switch
 * the message area between error and progress states. Bindable setters raise PropertyChanged only
 * on an actual change, and each lazily built command is created on first read and then reused.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// 事業者ポータルにアクセスしている待機画面のViewModel
    /// </summary>
    public class WaitingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// ログイン失敗時のエラーコード
        /// </summary>
        private const string LoginFailErrorCode = "OFFICE_CONFLICT_ERROR";
        /// <summary>
        /// スマート法人契約外のユーザーの場合
        /// </summary>
        private const string NotSmartUserErrorCode = "NOT_SMART_USER";

        /// <summary>
        /// 画面を閉じるフラグ
        /// </summary>
        private bool closeWindow;

        /// <summary>
        /// ローディングマークのVisibility
        /// </summary>
        private bool progressAnimationVisibility;

        /// <summary>
        /// 事業者ポータルへ接続完了メッセージのVisibility
        /// </summary>
        private bool relationVisibility;

        /// <summary>
        /// 「再試行」ボタンのVisibility
        /// </summary>
        private bool retryVisibility;

        /// <summary>
        /// 「承諾」ボタンのVisibility
        /// </summary>
        private bool acceptVisibility;

        /// <summary>
        /// 「承諾」ボタンのIsEnabled
        /// </summary>
        private bool acceptIsEnable;

        /// <summary>
        /// 「キャンセル」ボタンのVisibility
        /// </summary>
        private bool cancelVisibility;

        /// <summary>
        /// 「キャンセル」ボタンのIsEnabled
        /// </summary>
        private bool cancelIsEnable;

        /// <summary>
        /// 「back」ボタンのVisibility
        /// </summary>
        private bool backAccountVisibility;

        /// <summary>
        /// 「このウィンドウを閉じる」ボタンのVisibility
        /// </summary>
        private bool waitHandleSetVisibility;

        /// <summary>
        /// チェックボックスの表示フラグ
        /// </summary>
        private bool isVisibleCheckBox;

        /// <summary>
        /// 「キャンセル」ボタンのCaption
        /// </summary>
        private string cancelText;

        /// <summary>
        /// 「このウィンドウを閉じる」ボタンのCaption
        /// </summary>
        private string waitHandleSetText;

        /// <summary>
        /// 事業者ポータル接続完了・失敗のメッセージ
        /// </summary>
        private string relationMessage;

        /// <summary>
        /// エラーメッセージコード
        /// </summary>
        private string errorMessageCode;

        /// <summary>
        /// ポータルのリトライについてのメッセージ
        /// </summary>
        private string retryMessage;

        /// <summary>
        /// メインのメッセージ
        /// </summary>
        private string mainMessage;

        /// <summary>
        /// チェックボックスのメッセージ
        /// </summary>
        private string checkBoxMessage;

        /// <summary>
        /// 事業者ポータル接続完了・失敗のメッセージのForeground
        /// </summary>
        private System.Windows.Media.Brush messageForeground;

        /// <summary>
        /// 事業者名不一致ダイアログ・事業者名
        /// </summary>
        private string officeNameMismatchDetail;

        /// <summary>
        /// FAQサイトURL
        /// </summary>
        private string faqSiteUrl;

        /// <summary>
        /// 年度開始日 MM/dd
        /// </summary>
        private string startDate;

        /// <summary>
        /// 年度終了日
        /// </summary>
        private string endDate;

        /// <summary>
        /// 処理を禁止する日 yyyy/MM/dd
        /// </summary>
        private string banDealingDate;

        /// <summary>
        /// 年度開始日 yyyy/MM/dd
        /// </summary>
        private string startDateWithAccounting;

        /// <summary>
        /// 年度終了日 yyyy/MM/dd
        /// </summary>
        private string endDateWithAccounting;

        /// <summary>
        /// 対象エラーのリンクを表示するフラグ
        /// </summary>
        private bool specificErrorLinkVisibility = false;
        /// <summary>
        /// E0214エラー
        /// </summary>
        private bool e0214ErrorVisibility = false;
        /// <summary>
        /// 接続メッセージの表示
        /// </summary>
        private bool relationMessageVisibility = true;

        /// <summary>
        /// 対象エラーのリンクのURL
        /// </summary>
        private string specificErrorFaqSiteUrl;

        /// <summary>
        /// 事務所名(スマート)
        /// </summary>
        private string officeNameSmart;

        /// <summary>
        /// 事務所名(署名)
        /// </summary>
        private string officeNameVouchers;

        /// <summary>
        /// 証憑受け取り機能モード 設定不備説明 FAQのURL
        /// </summary>
        private string vouchersSettingFaqSiteUri;

        /// <summary>
        /// 承諾コマンド
        /// </summary>
        private DelegateCommand acceptCommand;

        /// <summary>
        /// キャンセル処理コマンド
        /// </summary>
        private ICommand cancelCommand;

        /// <summary>
        /// 事業者ポータル接続処理コマンド
        /// </summary>
        private ICommand relationCommand;

        /// <summary>
        /// 事業者ポータルリトライ処理コマンド
        /// </summary>
        private ICommand retryCommand;

        /// <summary>
        /// エラー表示A-007ボタン押下処理コマンド
        /// </summary>
        private ICommand a007Command;

        /// <summary>
        /// エラー表示A-008ボタン押下処理コマンド
        /// </summary>
        private ICommand a008Command;

        /// <summary>
        /// エラー表示A-009ボタン押下処理コマンド
        /// </summary>
        private ICommand a009Command;

        /// <summary>
        /// エラー表示Webサイト表示コマンド
        /// </summary>
        private ICommand showWebPageCommand;

        /// <summary>
        /// 接続理由入力キャンセル押下処理コマンド
        /// </summary>
        private ICommand reasoningCancelCommand;
        
        /// <summary>
        /// 証憑共有一覧を起動する処理コマンド
        /// </summary>
        private ICommand showVouchersCommand;

        /// <summary>
        /// ハンドルの終了を設定するコマンド
        /// </summary>
        private ICommand waitHandleSetCommand;

        /// <summary>
        /// DS引継ぎコード
        /// </summary>
        private string dsguidInfo;

        /// <summary>
        /// DS引継ぎコードデバッグ用コントロールのVisibility
        /// </summary>
        private bool dsguidInfoVisibility;

        /// <summary>
        /// DS引継ぎコードコピー時のコマンド
        /// </summary>
        private ICommand copyClipboardCommand;

        /// <summary>
        /// DS引継ぎコード表示Labelの有効フラグ
        /// </summary>
        private bool dsguidInfoIsEnable;

        /// <summary>
        /// ウィンドウハンドル
        /// </summary>
        public IntPtr Parent { get; set; }

        /// <summary>
        /// 接続ボタンイベント処理フラグ
        /// </summary>
        public bool Relationed { get; private set; }

        /// <summary>
        /// リトライボタンイベント処理フラグ
        /// </summary>
        public bool Retried { get; set; }

        /// <summary>
        /// WaitingDialogManager
        /// </summary>
        public WaitingDialogManager WaitingDialogManager { get; set; }

        /// <summary>
        /// メインスレッドのイベント
        /// </summary>
        public ManualResetEvent ManualResetEvent { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingViewModel()
        {
            // Starts unsignaled, so a wait on it blocks until a button handler calls Set. This
            // class never calls Reset, so after the first Set, further waits return at once unless
            // the owner resets it.
            this.ManualResetEvent = new ManualResetEvent(false);
            // Both FAQ links start from resource URLs, and the owner may replace them later
            // through their setters.
            this.FaqSiteUrl = Properties.Resources.FAQURL_ErrorDataFileCopy;
            this.VouchersSettingFaqSiteUri = Properties.Resources.FAQURL_VouchersSetting;

            // 接続目的を表示
            this.relationMessage = StaticString.RelationMessage;

            // メッセージを「黒」に設定
            this.messageForeground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

            // ローディングマークを表示
            this.progressAnimationVisibility = true;

            // 事業者ポータルへ接続完了メッセージを表示
            this.relationVisibility = true;

            // 「再試行」ボタンを非表示
            this.retryVisibility = false;

            // 「承諾」ボタンを非表示
            this.AcceptVisibility = false;

            // 「承諾」ボタンを無効
            this.AcceptIsEnable = false;

            // 「キャンセル」ボタンを表示
            this.CancelVisibility = true;

            // 「キャンセル」ボタンを有効
            this.CancelIsEnable = true;

            // 「back」ボタンを非表示
            this.BackAccountVisibility = false;

            // 「このウィンドウを閉じる」ボタンを非表示
            this.WaitHandleSetVisibility = false;

            // The error link, its URL and the E0214 panel start cleared, which is the same state
            // RelationFail and SetMessage put them in before each update.
            this.SpecificErrorLinkVisibility = false;

            this.SpecificErrorFaqSiteUrl = null;

            // Starts empty rather than null, so the code label shows nothing until a conflict
            // error writes a bracketed code.
            this.errorMessageCode = string.Empty;

            this.E0214ErrorVisibility = false;

            // Only this constructor sets the connection message visible. The conflict branch of
            // RelationFail hides it, and no method here shows it again.
            this.RelationMessageVisibility = true;

            // There is no handover code until the owner assigns one. The control that displays it
            // appears only after Shift+Z, and only once DSGuidInfoIsEnable is true.
            this.DSGuidInfo = null;
        }

        /// <summary>
        /// 事業者ポータルアクセス失敗時の処理
        /// 引数の値に基づいて各モード、メッセージ名称を切り替える	
        /// </summary>
        public void RelationFail(string errorCode, string errorMessage)
        {
            // 対象エラーのリンクを非表示
            this.SpecificErrorLinkVisibility = false;

            // The link and its URL are cleared first, so a link from an earlier error never
            // carries over into a new one.
            this.SpecificErrorFaqSiteUrl = null;

            // E0214エラー
            this.E0214ErrorVisibility = false;

            // Codes are compared by exact, case-sensitive string match; null or any unlisted code
            // falls to default.
            switch (errorCode)
            {
                // ログイン失敗
                case WaitingViewModel.LoginFailErrorCode:
                    // 対象エラーのリンクを表示
                    this.SpecificErrorLinkVisibility = true;

                    // ログインエラー
                    this.E0214ErrorVisibility = true;

                    this.SpecificErrorFaqSiteUrl = Properties.Resources.FAQURL_OFFICE_CONFLICT_ERROR;

                    // エラーメッセージコード
                    this.ErrorMessageCode = "（" + errorCode + "）";

                    // 接続メッセージを非表示
                    this.RelationMessageVisibility = false;

                    // 対象エラーのリンクを非表示
                    this.SpecificErrorLinkVisibility = false;
                    // Net effect of a conflict error: the E0214 panel shows, the connection
                    // message hides, and the code reads （OFFICE_CONFLICT_ERROR） in full-width
                    // brackets. The link URL is set, but the link itself is hidden again by the
                    // last assignment after raising two notifications.
                    break;

                // スマート法人契約外のユーザー
                case WaitingViewModel.NotSmartUserErrorCode:
                    // 対象エラーのリンクを表示
                    this.SpecificErrorLinkVisibility = true;
                    // Only this code leaves the link visible after the switch. ErrorMessageCode is
                    // not touched, so a code from an earlier conflict error stays.
                    this.SpecificErrorFaqSiteUrl = Properties.Resources.FAQURL_NOT_SMART_USER;
                    break;
                default:
                    // Repeats the reset done before the switch, so other codes get only the
                    // generic message below.
                    this.SpecificErrorLinkVisibility = false;
                    break;
            }

            // errorCode and errorMessage are passed as format arguments 0 and 1 to
            // StaticString.RelationError. The text is written in every case, including the
            // conflict case where its area is hidden.
            this.RelationMessage = string.Format(StaticString.RelationError, errorCode, errorMessage);

            // メッセージを「赤」に設定
            this.MessageForeground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

            // ローディングマークを非表示
            this.ProgressAnimationVisibility = false;

            // 事業者ポータルへ接続完了メッセージを非表示
            this.RelationVisibility = false;

        }

        /// <summary>
        /// 受取準備モード時の処理
        /// 引数の値に基いて各モード、メッセージを切り替える
        /// </summary>
        public void SetMessage(string message, string main = null, string checkbox = null)
        {
            // 対象エラーのリンクを非表示
            this.SpecificErrorLinkVisibility = false;

            // 対象エラーのリンクのURLクリア
            this.SpecificErrorFaqSiteUrl = null;

            // E0214エラー
            this.E0214ErrorVisibility = false;

            // Always replaced, even by null or empty, whereas main and checkbox below keep their
            // old text in that case. The red colour, hidden loading mark and hidden relation area
            // left by RelationFail are not restored here.
            this.RelationMessage = message;

            // For example, SetMessage(text) with no other arguments changes only the relation
            // message and clears the error link state, leaving MainMessage and CheckBoxMessage as
            // they were.
            if (!string.IsNullOrEmpty(main))
            {
                this.MainMessage = main;
            }

            // チェックボックス指定文字列が指定された場合のみ書き換える
            if (!string.IsNullOrEmpty(checkbox))
            {
                // The checkbox caption changes, but its visibility stays under IsVisibleCheckBox,
                // which only the owner sets.
                this.CheckBoxMessage = checkbox;
            }
        }

        /// <summary>
        /// 接続ボタンイベント処理フラグを初期化する。
        /// </summary>
        public void ClearRelationed()
        {
            // Relationed has a private setter, so this is the only way for outside code to clear
            // the flag set by RelationCommand before waiting for the next click.
            this.Relationed = false;
        }

        /// <summary>
        /// 画面の表示可否。
        /// Boolで記載していたプロパティの値を変更する為のバインディング
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 変更があった値を更新する。
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null handler.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 画面を閉じるかどうか
        /// </summary>
        public bool CloseWindow
        {
            get { return this.closeWindow; }
            set
            {
                // Setting true raises the notification a bound view can use to close, and a second
                // true is silent. CloseDialog sets this before signaling the event.
                if (this.closeWindow != value)
                {
                    this.closeWindow = value;
                    this.RaisePropertyChanged("CloseWindow");
                }
            }
        }

        /// <summary>
        /// 事業者ポータルローディングマークのVisibility
        /// </summary>
        public bool ProgressAnimationVisibility
        {
            get { return this.progressAnimationVisibility; }
            set
            {
                // RelationFail turns the loading mark off; no method in this class turns it back
                // on, so only the owner can.
                if (this.progressAnimationVisibility != value)
                {
                    this.progressAnimationVisibility = value;
                    this.RaisePropertyChanged("ProgressAnimationVisibility");
                }
            }
        }

        /// <summary>
        /// 事業者ポータルへ接続完了メッセージのVisibility
        /// </summary>
        public bool RelationVisibility
        {
            get { return this.relationVisibility; }
            set
            {
                // Starts true and is turned off by RelationFail; as with the loading mark, only
                // the owner can turn it back on.
                if (this.relationVisibility != value)
                {
                    this.relationVisibility = value;
                    this.RaisePropertyChanged("RelationVisibility");
                }
            }
        }

        /// <summary>
        /// 「再試行」ボタンのVisibility
        /// </summary>
        public bool RetryVisibility
        {
            get { return this.retryVisibility; }
            set
            {
                // Starts hidden, and nothing in this class shows it, so the retry button appears
                // only when the owner sets this.
                if (this.retryVisibility != value)
                {
                    this.retryVisibility = value;
                    this.RaisePropertyChanged("RetryVisibility");
                }
            }
        }

        /// <summary>
        /// 「承諾」ボタンのVisibility
        /// </summary>
        public bool AcceptVisibility
        {
            get { return this.acceptVisibility; }
            set
            {
                if (this.acceptVisibility != value)
                {
                    this.acceptVisibility = value;
                    this.RaisePropertyChanged("AcceptVisibility");
                }
            }
        }

        /// <summary>
        /// 「承諾」ボタンのIsEnabled
        /// </summary>
        public bool AcceptIsEnable
        {
            get { return this.acceptIsEnable; }
            set
            {
                // Accept starts hidden and disabled; AcceptCommand, AcceptVisibility and
                // AcceptIsEnable are all supplied by the owner.
                if (this.acceptIsEnable != value)
                {
                    this.acceptIsEnable = value;
                    this.RaisePropertyChanged("AcceptIsEnable");
                }
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンのVisibility
        /// </summary>
        public bool CancelVisibility
        {
            get { return this.cancelVisibility; }
            set
            {
                if (this.cancelVisibility != value)
                {
                    this.cancelVisibility = value;
                    this.RaisePropertyChanged("CancelVisibility");
                }
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンのIsEnabled
        /// </summary>
        public bool CancelIsEnable
        {
            get { return this.cancelIsEnable; }
            set
            {
                // Starts enabled and visible, and nothing in this class disables it.
                if (this.cancelIsEnable != value)
                {
                    this.cancelIsEnable = value;
                    this.RaisePropertyChanged("CancelIsEnable");
                }
            }
        }

        /// <summary>
        /// 「back」ボタンのVisibility
        /// </summary>
        public bool BackAccountVisibility
        {
            get { return this.backAccountVisibility; }
            set
            {
                if (this.backAccountVisibility != value)
                {
                    this.backAccountVisibility = value;
                    this.RaisePropertyChanged("BackAccountVisibility");
                }
            }
        }

        /// <summary>
        /// 「このウィンドウを閉じる」ボタンのVisibility
        /// (WebViewを使用した証憑受け取りのみなので、起動時は折りたたまれている)
        /// </summary>
        public bool WaitHandleSetVisibility
        {
            get { return this.waitHandleSetVisibility; }
            set
            {
                if (this.waitHandleSetVisibility != value)
                {
                    this.waitHandleSetVisibility = value;
                    this.RaisePropertyChanged("WaitHandleSetVisibility");
                }
            }
        }

        /// <summary>
        /// チェックボックスの表示フラグ
        /// </summary>
        public bool IsVisibleCheckBox
        {
            get { return this.isVisibleCheckBox; }
            set
            {
                // Only the owner sets this. SetMessage changes the caption but not whether the
                // checkbox shows.
                if (this.isVisibleCheckBox != value)
                {
                    this.isVisibleCheckBox = value;
                    this.RaisePropertyChanged("IsVisibleCheckBox");
                }
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンのCaption
        /// </summary>
        public string CancelText
        {
            get { return this.cancelText; }
            set
            {
                // Starts null, and nothing in this class assigns it.
                if (this.cancelText != value)
                {
                    this.cancelText = value;
                    this.RaisePropertyChanged("CancelText");
                }
            }
        }

        /// <summary>
        /// 「このウィンドウを閉じる」ボタンのCaption
        /// </summary>
        public string WaitHandleSetText
        {
            get { return this.waitHandleSetText; }
            set
            {
                if (this.waitHandleSetText != value)
                {
                    this.waitHandleSetText = value;
                    this.RaisePropertyChanged("WaitHandleSetText");
                }
            }
        }

        /// <summary>
        /// 事業者ポータル接続完了・失敗のメッセージ
        /// </summary>
        public string RelationMessage
        {
            get { return this.relationMessage; }
            set
            {
                // Written by SetMessage and RelationFail; the constructor seeds it from
                // StaticString.RelationMessage.
                if (this.relationMessage != value)
                {
                    this.relationMessage = value;
                    this.RaisePropertyChanged("RelationMessage");
                }
            }
        }

        /// <summary>
        /// エラーメッセージコード
        /// </summary>
        public string ErrorMessageCode
        {
            get { return this.errorMessageCode; }
            set
            {
                // Only the conflict branch of RelationFail writes this, so other codes leave
                // whatever was there.
                if (this.errorMessageCode != value)
                {
                    this.errorMessageCode = value;
                    this.RaisePropertyChanged("ErrorMessageCode");
                }
            }
        }


        /// <summary>
        /// ポータルのリトライについてのメッセージ
        /// (ログイン…成功、メールボックスファイルの取得…リトライ中、準備…待機中など)
        /// </summary>
        public string RetryMessage
        {
            get { return this.retryMessage; }
            set
            {
                if (this.retryMessage != value)
                {
                    this.retryMessage = value;
                    this.RaisePropertyChanged("RetryMessage");
                }
            }
        }

        /// <summary>
        /// メインのメッセージ
        /// </summary>
        public string MainMessage
        {
            get { return this.mainMessage; }
            set
            {
                if (this.mainMessage != value)
                {
                    this.mainMessage = value;
                    this.RaisePropertyChanged("MainMessage");
                }
            }
        }

        /// <summary>
        /// チェックボックスのメッセージ
        /// </summary>
        public string CheckBoxMessage
        {
            get { return this.checkBoxMessage; }
            set
            {
                if (this.checkBoxMessage != value)
                {
                    this.checkBoxMessage = value;
                    this.RaisePropertyChanged("CheckBoxMessage");
                }
            }
        }

        /// <summary>
        /// 年度／期間
        /// </summary>
        public string FinancialYearPeriod
        {
            // Joins StartDate and EndDate with a full-width tilde. A null side renders as empty,
            // so with only EndDate set the result is ～ followed by that text. This property raises
            // no notification of its own, so setting StartDate or EndDate does not announce it.
            get { return string.Format("{0}～{1}", this.StartDate, this.EndDate); }
        }

        /// <summary>
        /// 処理を禁止する期間
        /// </summary>
        public string BanDealingPeriod
        {
            // Appends 以前 to BanDealingDate, so a null date yields just 以前. Like
            // FinancialYearPeriod, it is not announced when BanDealingDate changes.
            get { return string.Format("{0}以前", this.BanDealingDate); }
        }

        /// <summary>
        /// 待機中に明示的に年度期間を明示するかどうか
        /// </summary>
        public bool IsVisibleBanDealingPeriod
        {
            get
            {
                string specifyDate = BanDealingDate;
                // Invariant culture keeps the separator a literal slash, matching the yyyy/MM/dd
                // text stored here. The minimum DateTime in that form means no ban date and hides
                // the period, while null, empty or any other text shows it.
                return specifyDate != DateTime.MinValue.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 事業者ポータル接続完了・失敗のメッセージのForeground
        /// </summary>
        public System.Windows.Media.Brush MessageForeground
        {
            get { return this.messageForeground; }
            set
            {
                // Brushes compare by reference, so each new SolidColorBrush raises a notification
                // even when the colour is unchanged. This includes the red one RelationFail
                // creates on every call.
                if (this.messageForeground != value)
                {
                    this.messageForeground = value;
                    this.RaisePropertyChanged("MessageForeground");
                }
            }
        }

        /// <summary>
        /// 事業者名不一致ダイアログ・事業者名
        /// </summary>
        public string OfficeNameMismatchDetail
        {
            get { return this.officeNameMismatchDetail; }
            set
            {
                if (this.officeNameMismatchDetail != value)
                {
                    this.officeNameMismatchDetail = value;
                    this.RaisePropertyChanged("OfficeNameMismatchDetail");
                }
            }
        }

        /// <summary>
        /// FAQサイトURL
        /// </summary>
        public string FaqSiteUrl
        {
            get { return this.faqSiteUrl; }
            set
            {
                if (this.faqSiteUrl != value)
                {
                    this.faqSiteUrl = value;
                    this.RaisePropertyChanged("FaqSiteUri");
                }
            }
        }

        /// <summary>
        /// 年度開始日 mm/dd
        /// </summary>
        public string StartDate
        {
            get { return this.startDate; }
            set
            {
                if (this.startDate != value)
                {
                    this.startDate = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// 年度終了日 mm/dd
        /// </summary>
        public string EndDate
        {
            get { return this.endDate; }
            set
            {
                if (this.endDate != value)
                {
                    this.endDate = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }

        /// <summary>
        /// 処理を避けるべき日のYearMonth
        /// </summary>
        public string BanDealingDate
        {
            get { return this.banDealingDate; }
            set
            {
                // IsVisibleBanDealingPeriod compares this as text, so a value in any form other
                // than yyyy/MM/dd always counts as a real date.
                if (this.banDealingDate != value)
                {
                    this.banDealingDate = value;
                    this.RaisePropertyChanged("BanDealingDate");
                }
            }
        }

        /// <summary>
        /// 年度開始日 yyyy/MM/dd
        /// </summary>
        public string StartDateWithAccounting
        {
            get { return this.startDateWithAccounting; }
            set
            {
                if (this.startDateWithAccounting != value)
                {
                    this.startDateWithAccounting = value;
                    this.RaisePropertyChanged("StartDateWithAccounting");
                }
            }
        }

        /// <summary>
        /// 年度終了日 yyyy/MM/dd
        /// </summary>
        public string EndDateWithAccounting
        {
            get { return this.endDateWithAccounting; }
            set
            {
                if (this.endDateWithAccounting != value)
                {
                    this.endDateWithAccounting = value;
                    this.RaisePropertyChanged("EndDateWithAccounting");
                }
            }
        }

        /// <summary>
        /// DSGuid再生成などを行ったかどうか
        /// </summary>
        public bool ReCreateDSGuid { get; set; }

        /// <summary>
        /// ブラウザを使用するかどうか
        /// </summary>
        public bool RerunBrowserMode { get; set; }

        /// <summary>
        /// 理由入力をキャンセルしたかどうか
        /// </summary>
        public bool ReasoningCanceled { get; set; }

        /// <summary>
        /// 証憑一覧を表示するかどうか
        /// </summary>
        public bool IsShowVouchers { get; set; }

        /// <summary>
        /// 対象エラーのリンクを表示するフラグ
        /// </summary>
        public bool SpecificErrorLinkVisibility
        {
            get { return this.specificErrorLinkVisibility; }
            set
            {
                if (this.specificErrorLinkVisibility != value)
                {
                    this.specificErrorLinkVisibility = value;
                    this.RaisePropertyChanged("SpecificErrorLinkVisibility");
                }
            }
        }

        /// <summary>
        /// E0214エラー
        /// </summary>
        public bool E0214ErrorVisibility
        {
            get { return this.e0214ErrorVisibility; }
            set
            {
                // Only the conflict branch of RelationFail sets this, and every RelationFail and
                // SetMessage clears it first.
                if (this.e0214ErrorVisibility != value)
                {
                    this.e0214ErrorVisibility = value;
                    this.RaisePropertyChanged("E0214ErrorVisibility");
                }
            }
        }

        /// <summary>
        /// 接続メッセージの表示
        /// </summary>
        public bool RelationMessageVisibility
        {
            get { return this.relationMessageVisibility; }
            set
            {
                if (this.relationMessageVisibility != value)
                {
                    this.relationMessageVisibility = value;
                    this.RaisePropertyChanged("RelationMessageVisibility");
                }
            }
        }

        /// <summary>
        /// 対象エラーのリンクのURL
        /// </summary>
        public string SpecificErrorFaqSiteUrl
        {
            get { return this.specificErrorFaqSiteUrl; }
            set
            {
                // Set only for the two known error codes; every RelationFail and SetMessage resets
                // it to null first.
                if (this.specificErrorFaqSiteUrl != value)
                {
                    this.specificErrorFaqSiteUrl = value;
                    this.RaisePropertyChanged("SpecificErrorFaqSiteUrl");
                }
            }
        }

        /// <summary>
        /// 事務所名(スマート)
        /// </summary>
        public string OfficeNameSmart
        {
            get { return this.officeNameSmart; }
            set
            {
                if (this.officeNameSmart != value)
                {
                    this.officeNameSmart = value;
                    this.RaisePropertyChanged("OfficeNameSmart");
                }
            }
        }

        /// <summary>
        /// 事務所名(署名)
        /// </summary>
        public string OfficeNameVouchers
        {
            get { return this.officeNameVouchers; }
            set
            {
                if (this.officeNameVouchers != value)
                {
                    this.officeNameVouchers = value;
                    this.RaisePropertyChanged("OfficeNameVouchers");
                }
            }
        }

        /// <summary>
        /// 証憑受け取り機能モード 設定不備説明 FAQのURL
        /// </summary>
        public string VouchersSettingFaqSiteUri
        {
            get { return this.vouchersSettingFaqSiteUri; }
            set
            {
                if (this.vouchersSettingFaqSiteUri != value)
                {
                    this.vouchersSettingFaqSiteUri = value;
                    this.RaisePropertyChanged("VouchersSettingFaqSiteUri");
                }
            }
        }

        /// <summary>
        /// 承諾コマンド
        /// </summary>
        public DelegateCommand AcceptCommand
        {
            get { return this.acceptCommand; }
            set
            {
                // Unlike the other commands, this one is supplied from outside and announced on
                // change, so a command assigned after binding still reaches the view.
                if (this.acceptCommand != value)
                {
                    this.acceptCommand = value;
                    this.RaisePropertyChanged("AcceptCommand");
                }
            }
        }

        /// <summary>
        /// キャンセル処理コマンド
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                // Built on first read and cached, so every binding to this property shares one
                // instance. Each command property below follows the same pattern.
                if (this.cancelCommand == null)
                {
                    this.cancelCommand = new DelegateCommand(o => this.CloseDialog(o));
                }

                return this.cancelCommand;
            }
        }

        /// <summary>
        /// 事業者ポータル接続処理コマンド
        /// </summary>
        public ICommand RelationCommand
        {
            get
            {
                if (this.relationCommand == null)
                {
                    this.relationCommand = new DelegateCommand(o => this.Relation(o));
                }

                return this.relationCommand;
            }
        }

        /// <summary>
        /// 事業者ポータルリトライ処理コマンド
        /// </summary>
        public ICommand RetryCommand
        {
            get
            {
                if (this.retryCommand == null)
                {
                    // Retried is set before Set, so a thread released by the event already finds
                    // the flag.
                    this.retryCommand = new DelegateCommand(o =>
                    {
                        this.Retry(o);
                        this.ManualResetEvent.Set();
                    });
                }

                return this.retryCommand;
            }
        }

        /// <summary>
        /// エラー表示A-007ボタン押下処理コマンド
        /// </summary>
        public ICommand A007Command
        {
            get
            {
                if (this.a007Command == null)
                {
                    // A007 both signals the event and asks WaitingDialogManager to move pages, so
                    // WaitingDialogManager must be assigned before this button can be pressed.
                    this.a007Command = new DelegateCommand(o => this.A007(o));
                }

                return this.a007Command;
            }
        }
        /// <summary>
        /// エラー表示A-008ボタン押下処理コマンド
        /// </summary>
        public ICommand A008Command
        {
            get
            {
                if (this.a008Command == null)
                {
                    // A008 only asks WaitingDialogManager to show the confirmation page; it sets
                    // no flag and does not signal the event.
                    this.a008Command = new DelegateCommand(o => this.A008(o));
                }
                return this.a008Command;
            }
        }
        /// <summary>
        /// エラー表示A-009ボタン押下処理コマンド
        /// </summary>
        public ICommand A009Command
        {
            get
            {
                if (this.a009Command == null)
                {
                    // A009 sets ReCreateDSGuid true and signals the event, with no page move.
                    this.a009Command = new DelegateCommand(o => this.A009(o));
                }

                return this.a009Command;
            }
        }

        /// <summary>
        /// エラー表示Webサイト表示コマンド
        /// </summary>
        public ICommand ShowWebPageCommand
        {
            get
            {
                if (this.showWebPageCommand == null)
                {
                    // The command parameter is the URL and is converted with ToString, so the view
                    // must bind a non-null value.
                    this.showWebPageCommand = new DelegateCommand(url => this.ShowWebPage(url.ToString()));
                }

                return this.showWebPageCommand;
            }
        }

        /// <summary>
        /// 接続理由入力キャンセル押下処理コマンド
        /// </summary>
        public ICommand ReasoningCancelCommand
        {
            get
            {
                if (this.reasoningCancelCommand == null)
                {
                    // Reasoning cancel only sets ReasoningCanceled and does not release a waiting
                    // thread.
                    this.reasoningCancelCommand = new DelegateCommand(o => this.ReasoningCancel(o));
                }

                return this.reasoningCancelCommand;
            }
        }

        /// <summary>
        /// 証憑共有一覧を起動する処理コマンド
        /// </summary>
        public ICommand ShowVouchersCommand
        {
            get
            {
                if (this.showVouchersCommand == null)
                {
                    this.showVouchersCommand = new DelegateCommand(o => this.ShowVouchers(o));
                }

                return this.showVouchersCommand;
            }
        }

        /// <summary>
        /// ハンドルの終了を設定する処理コマンド
        /// </summary>
        public ICommand WaitHandleSetCommand
        {
            get
            {
                if (this.waitHandleSetCommand == null)
                {
                    this.waitHandleSetCommand = new DelegateCommand(o =>
                    {
                        // Signals without setting any flag, so a released waiter finds Retried,
                        // ReCreateDSGuid, IsShowVouchers and CloseWindow unchanged by this button.
                        this.ManualResetEvent?.Set();
                    });
                }

                return this.waitHandleSetCommand;
            }
        }

        /// <summary>
        /// ダイアログを閉じる。
        /// </summary>
        private void CloseDialog(object o)
        {
            // Set before signaling, so the released thread can tell a cancel from other releases
            // by reading CloseWindow.
            this.CloseWindow = true;
            if (this.ManualResetEvent != null)
            {
                this.ManualResetEvent.Set();
            }
        }

        /// <summary>
        /// 理由入力キャンセル
        /// </summary>
        private void ReasoningCancel(object o)
        {
            // Sets only the flag and signals nothing, so the owner has to read it on its own.
            this.ReasoningCanceled = true;
        }

        /// <summary>
        /// 接続する。
        /// </summary>
        private void Relation(object o)
        {
            // Only records the click; Relationed stays true until ClearRelationed is called.
            this.Relationed = true;
        }

        /// <summary>
        /// リトライ
        /// </summary>
        private void Retry(object o)
        {
            // Retried has a public setter, so the owner clears it. RetryCommand signals the event
            // after this returns.
            this.Retried = true;
        }

        /// <summary>
        /// 「復旧後に再実行」ボタンをクリックした場合の処理
        /// エラー表示A-007
        /// </summary>
        private void A007(object o)
        {
            // 「復旧後に再実行」では、DSGUID再生成をＯＦＦにする。
            this.ReCreateDSGuid = false;

            // ハンドルを開放、再試行
            if (this.ManualResetEvent != null)
            {
                // The flag is written before the event is released, so the released side sees it.
                // The page move below then runs on this thread afterwards.
                this.ManualResetEvent.Set();
            }

            // いったんダイアログを閉じて、WaitingDialogを再表示する
            this.WaitingDialogManager.MoveWaitingPage();
        }

        /// <summary>
        /// 「解析不可ファイルを除外して継続」ボタンをクリックした場合の処理
        /// エラー表示A-008
        /// </summary>
        private void A008(object o)
        {
            // いったんダイアログを閉じて、ConfirmPageDialogを再表示する
            this.WaitingDialogManager.MoveConfirmPage();
        }

        /// <summary>
        /// 「NGの利用者様DSGUIDを再作成し、再実行」ボタンをクリックした場合の処理
        /// エラー表示A-009
        /// </summary>
        private void A009(object o)
        {
            // 「NGの利用者様DSGUIDを再作成し、再実行」では、DSGUID再生成をＯＮにする。
            this.ReCreateDSGuid = true;

            // ハンドルを開放、再試行
            if (this.ManualResetEvent != null)
            {
                // Same order as A007, flag first and then the event, but no page move follows.
                this.ManualResetEvent.Set();
            }
        }

        /// <summary>
        /// 証憑一覧表示
        /// </summary>
        private void ShowVouchers(object o)
        {
            // The flag is written before the signal, as in the other release handlers.
            this.IsShowVouchers = true;
            // ハンドルを開放、再試行
            if (this.ManualResetEvent != null)
            {
                this.ManualResetEvent.Set();
            }
        }

        private void ShowWebPage(string url)
        {
            ShowWebHelpByUrl showWebHelpUrl = new ShowWebHelpByUrl();
            // The owner window is the main window of the current process.
            IntPtr hWnd = Process.GetCurrentProcess().MainWindowHandle;
            showWebHelpUrl.Execute(hWnd, url);
        }



        /// <summary>
        /// DS引継ぎコード
        /// </summary>
        public string DSGuidInfo
        {
            // Shown by the debug control and copied by both the clipboard command and the text
            // block click handler.
            get { return this.dsguidInfo; }
            set
            {
                if (this.dsguidInfo != value)
                {
                    this.dsguidInfo = value;
                    this.RaisePropertyChanged("DSGuidInfo");
                }
            }
        }

        /// <summary>
        /// DS引継ぎコードデバッグ用コントロールのVisibility
        /// </summary>
        public bool DSGuidInfoVisibility
        {
            get { return this.dsguidInfoVisibility; }
            set
            {
                if (this.dsguidInfoVisibility != value)
                {
                    this.dsguidInfoVisibility = value;
                    this.RaisePropertyChanged("DSGuidInfoVisibility");
                }
            }
        }

        /// <summary>
        /// DS引継ぎコードコピー押下処理コマンド
        /// </summary>
        public ICommand CopyClipboardCommand
        {
            get
            {
                if (this.copyClipboardCommand == null)
                {
                    // The parameter is converted with ToString, so a null CommandParameter fails
                    // before anything reaches the clipboard.
                    this.copyClipboardCommand = new DelegateCommand(dsguid => this.CopyClipboard(dsguid.ToString()));
                }

                return this.copyClipboardCommand;
            }
        }

        /// <summary>
        /// String型のテキストをクリップボードにコピー
        /// </summary>
        /// <param name="sourceText">テキスト</param>
        public void CopyClipboard(string sourceText)
        {
            // WPF clipboard calls need an STA thread, so this must run on the UI thread; the value
            // is stored in plain text format.
            System.Windows.Clipboard.SetData(System.Windows.DataFormats.Text, sourceText);

            // The confirmation has no owner window and appears after every copy.
            MessageBox.Show(StaticString.CopyToClipboardDone, StaticString.Dialog_Caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// DS引継ぎコードデバッグ用コントロールをクリック処理コマンド
        /// </summary>
        public void DSGuidTextBlock_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Copies whatever DSGuidInfo holds at the moment of the click.
            this.CopyClipboard(this.DSGuidInfo);
        }

        /// <summary>
        /// Shift+Zキー押下時の処理
        /// </summary>
        public void HandleKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Until the owner sets DSGuidInfoIsEnable, Shift+Z is ignored.
            if (this.DSGuidInfoIsEnable == false)
            {
                return;
            }

            // Modifiers must equal Shift exactly, so Ctrl+Shift+Z and Alt+Shift+Z do not match,
            // and neither does plain Z.
            if (e.Key == System.Windows.Input.Key.Z && System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Shift)
            {

                // Only ever shows the control; nothing in this class hides it again.
                this.DSGuidInfoVisibility = true;
            }
        }

        /// <summary>
        /// DS引継ぎコード表示の有効フラグ
        /// </summary>
        public bool DSGuidInfoIsEnable
        {
            get { return this.dsguidInfoIsEnable; }
            set
            {
                if (this.dsguidInfoIsEnable != value)
                {
                    // Turning this off later blocks further Shift+Z presses but leaves an already
                    // shown control visible.
                    this.dsguidInfoIsEnable = value;
                    this.RaisePropertyChanged("DSGuidInfoIsEnable");
                }
            }
        }
    }
}
