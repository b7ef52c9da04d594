/*
 * Acts as the binding view model of the main information window: the constructor builds and wires
 * the sub view models, commands and change notifications. Four menu flags (home, office data,
 * advanced service, plugin 1) behave as exclusive tabs. Setting one true clears the others and any
 * product selection, then runs its command, which sets FramePage for the frame. Startup tab choice
 * runs through a table keyed by startup reason, applied either before or after login depending on
 * the reason. Search merges an FAQ entry with text-filtered office data. Login state from the
 * application model drives user text, list visibility and data refreshes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Web;

using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Util;

using Obtato.MessageCenter.Client;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.ProductInfoHelper;
using Obtato.MessageCenter.Client.ViewModel;
using Obtato.MessageCenter.Client.ViewModel.Home;
using Obtato.MessageCenter.Client.ViewModel.Selector;
using Obtato.MessageCenter.Client.Ymc.OpeLog;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// WindowViewModel
    /// </summary>
    internal class InformationWindowViewModel : INotifyPropertyChanged
    {
        #region 変数

        /// <summary>プロダクトFAQバージョン(スタンダード)</summary>
        static readonly string faqStd = "Std";
        /// <summary>プロダクトFAQバージョン(Pro)</summary>
        static readonly string faqPro = "Pro1U";
        /// <summary>プロダクトFAQバージョン(Pro2U)</summary>
        static readonly string faqPro2U = "Pro2U";
        /// <summary>プロダクトFAQバージョン(Pro5U)</summary>
        static readonly string faqPro5U = "Pro5U";
        /// <summary>プロダクトFAQバージョン(NW)</summary>
        static readonly string faqNW = "NW";
        /// <summary>プロダクトFAQバージョン(AE)</summary>
        static readonly string faqAE = "AE";
        /// <summary>プロダクトFAQバージョン(Blue)</summary>
        static readonly string faqBlue = "Blue";
        /// <summary>データ取得の遅延開始時間</summary>
        private static readonly int ExecDelayTime = 30;

        /// <summary>致命的エラーボックス出力用</summary>
        Obtato.CommonApp.CCProxy.Communication.Util.IMessageManager messageBox;

        /// <summary>共有メモリ通信用オブジェクト</summary>
        private IMMFManager mmfManager
        {
            // Read in ShowInvalidDataOpenMessage to poll the authentication status held in shared
            // memory; each access goes back to the singleton instead of keeping a reference in
            // this class.
            get { return MMFManagerSigleton.Instance; }
        }

        /// <summary>トラッカー</summary>
        private Obtato.MessageCenter.Client.Plugin.Tracker<object> provider = null;

        /// <summary>トラッカー</summary>
        public Obtato.MessageCenter.Client.Plugin.Tracker<object> Provider
        {
            // NavigationFrameRegist subscribes the current page's plugin to this tracker and calls
            // TrackExecute on it, so a value must be assigned here before that method runs.
            get { return this.provider; }
            set { this.provider = value; }
        }

        /// <summary>プラグイン</summary>
        private Obtato.MessageCenter.Plugin.IPlugin[] plugins;

        /// <summary>プラグイン</summary>
        public Obtato.MessageCenter.Plugin.IPlugin[] Plugins
        {
            get { return this.plugins; }
            set
            {
                this.plugins = value;
                // Only the first plugin's SideBarTitle is copied to the sidebar; a null or empty
                // array leaves the previous title in place while still replacing the stored array.
                if (this.plugins != null && this.plugins.Length != 0)
                {
                    this.SideBarTitle = this.plugins[0].SideBarTitle;
                }
            }
        }

        /// <summary>
        /// コミュニケーションホームを開いているかどうか
        /// </summary>
        private bool isCommunicationHomeOpened = false;

        /// <summary>
        /// 事業所データを開いているかどうか
        /// </summary>
        private bool isOpenDataOpened = false;

        /// <summary>
        /// 事業所データを表示しているか
        /// </summary>
        private bool isVisibleOpenDataTab = false;

        /// <summary>
        /// 応用的サービスを開いているかどうか
        /// </summary>
        private bool isAEServiceOpened = false;

        /// <summary>
        /// プラグイン1を開いているかどうか
        /// </summary>
        private bool isPlugin1Opened = false;

        /// <summary>
        /// プラグイン1を表示しているか
        /// </summary>
        private bool isVisiblePlugin1Tab = false;

        /// <summary>
        /// 表示するページ
        /// </summary>
        private Uri framePage = null;

        /// <summary>
        /// Backs IsShowSubDialog, which is raised to true around the modal settings dialog and
        /// lowered again once it closes.
        /// </summary>
        private bool isShowSubDialog = false;

        /// <summary>
        /// Backing fields for the two guidance flags; switching either one off can release the
        /// pending login dialog through AftLoginDaialog.
        /// </summary>
        private bool isShowGuide1 = false;
        private bool isShowGuide2 = false;

        /// <summary> 検索ワードに一致するサジェスト、データ一覧 </summary>
        public ObservableCollection<SearchCandidate> SearchResults { get; private set; }

        /// <summary>
        /// Candidate picked in the search list; SearchCommand_Execute reads it, and null means the
        /// typed text is sent straight to the FAQ search.
        /// </summary>
        public SearchCandidate SelectedItem { get; set; }

        /// <summary>
        /// Filled by UpdateLoginUserInfo while a user is logged in; each setter raises its own
        /// change notification so the bound labels update one by one.
        /// </summary>
        public string LoginUserInfo1 { get { return this.loginUserInfo1; } set { this.loginUserInfo1 = value; OnPropertyChanged("LoginUserInfo1"); } }
        public string LoginUserInfo2 { get { return this.loginUserInfo2; } set { this.loginUserInfo2 = value; OnPropertyChanged("LoginUserInfo2"); } }
        public string LoginUserInfo3 { get { return this.loginUserInfo3; } set { this.loginUserInfo3 = value; OnPropertyChanged("LoginUserInfo3"); } }

        string loginUserInfo1, loginUserInfo2, loginUserInfo3;

        /// <summary> サジェストが１つ以上あるかどうか (ItemsVisibilityExpander用) </summary>
        public bool HasSearchResult { get; private set; }

        /// <summary>
        /// Rebuilds SearchResults from scratch. Non-empty text adds one FAQ entry first; then, when
        /// office data can be opened, each entry of the sorted data list whose office name or data
        /// name contains the text case-insensitively is added, and empty text lists all of them.
        /// Example: text "Ab" lowers to "ab", so an office named "ABC" is added and one named "xyz"
        /// is not, after the FAQ entry.
        /// </summary>
        void UpdateSearchCandidates()
        {
            var message = "\"" + SearchText + "\"で、よくある質問を検索";

            SearchResults.Clear();
            if (!string.IsNullOrEmpty(SearchText))
            {
                SearchResults.Add(new SearchCandidate(message));
            }
            // GetOpenDataTabVisiblity also sets the data view's file and sort list visibility as a
            // side effect, so every rebuild of the candidates can change those too.
            if (GetOpenDataTabVisiblity())
            {
                foreach (var data in this.OpenDataViewModel.SortObtatoDriveDataList)
                {
                    //テキストボックスが空の場合はSearchTextは空文字
                    var lowerSearchText = SearchText == null ? string.Empty : SearchText.ToLower();
                    //　SearchTextが空なら全件表示、違えばDisplayOfficeName、DisplayDataName部分一致で検索する
                    if (string.IsNullOrEmpty(lowerSearchText) || data.DisplayOfficeName.ToLower().Contains(lowerSearchText) || data.DisplayDataName.ToLower().Contains(lowerSearchText))
                        SearchResults.Add(new SearchCandidate(data));
                }
            }

            // HasSearchResult has a plain auto-property setter, so its change is announced by hand
            // after the list is complete.
            HasSearchResult = SearchResults.Count != 0;
            OnPropertyChanged("HasSearchResult");
        }

        string searchText;

        /// <summary> 検索ボックスのテキスト </summary>
        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;

                // Every assignment rebuilds the candidates, even when the text is unchanged; the
                // setter announces only HasSearchText, the value derived from it.
                UpdateSearchCandidates();

                OnPropertyChanged("HasSearchText");
            }
        }
        /// <summary> 検索ボックスにテキストが入っているかどうか </summary>
        public bool HasSearchText { get { return !string.IsNullOrEmpty(SearchText); } }

        /// <summary>
        /// 表示しているガイダンス1
        /// </summary>
        public bool IsShowGuide1
        {
            get
            {
                return isShowGuide1;
            }
            set
            {
                isShowGuide1 = value;
                OnPropertyChanged("IsShowGuide1");
                // IsShowingAnyGuide is derived from both guide flags and has no setter of its own,
                // so it is announced whenever either flag changes.
                OnPropertyChanged("IsShowingAnyGuide");
                // Turning a guide off may open the deferred login dialog, but only after the other
                // guide is gone as well.
                if (!value)
                {
                    AftLoginDaialog();
                }
            }
        }

        /// <summary>
        /// 表示しているガイダンス2
        /// </summary>
        public bool IsShowGuide2
        {
            get
            {
                return isShowGuide2;
            }
            set
            {
                isShowGuide2 = value;
                OnPropertyChanged("IsShowGuide2");
                OnPropertyChanged("IsShowingAnyGuide");
                if (!value)
                {
                    AftLoginDaialog();
                }
            }
        }

        /// <summary>
        /// 表示しているガイダンス
        /// </summary>
        public bool IsShowingAnyGuide
        {
            get { return IsShowGuide1 || IsShowGuide2; }
        }

        /// <summary>
        /// ログインダイアログを表示しているかどうか
        /// </summary>
        public bool IsShowLoginDialog { get; set; }

        /// <summary>
        /// ガイド表示後にログインダイアログを表示する
        /// </summary>
        void AftLoginDaialog()
        {
            // The request flag is cleared before acting, so one request leads to at most one login
            // attempt; if the user logged in meanwhile, only the flag is cleared. Example: both
            // guides shown with IsShowLoginDialog true; closing guide 1 does nothing, and closing
            // guide 2 then executes the login command.
            if (IsShowLoginDialog && !IsShowingAnyGuide)
            {
                IsShowLoginDialog = false;
                if (!appModel.IsLoggedIn)
                    ConfigMenuViewModel.LoginLogoutCommand.Execute();
            }
        }

        /// <summary>
        /// 検索アイテムが変わったら再検索
        /// </summary>
        void odVM_SortItemChanged(object sender, EventArgs e)
        {
            // Subscribed in the constructor to the office data view's sort change, so the
            // candidate list follows the new order.
            UpdateSearchCandidates();
        }

        /// <summary>
        /// フィルタリングアイテムが変わったら再検索
        /// </summary>
        void odVM_FilterItemChanged(object sender, EventArgs e)
        {
            // Subscribed in the constructor to the office data view's filter change, so the
            // candidate list follows the new filter.
            UpdateSearchCandidates();
        }

        /// <summary>
        /// SearchBoxのウォーターマーク
        /// </summary>
        public string SearchBoxWarterMarkText
        {
            get
            {
                // Fixed text that this class never changes, so no change notification is raised
                // for it.
                return "ここに文字を入力してFAQ、または事業所データを検索（F3）";
            }
        }

        /// <summary>
        /// ログインダイアログを表示しているかどうか
        /// </summary>
        public bool LoginFlg { get; set; }

        /// <summary>
        /// ログイン・ログアウト切り替えフラグ
        /// </summary>
        private bool loginlogoutFlg = false;

        /// <summary>
        /// ログイン・ログアウト切り替えフラグ
        /// </summary>
        public bool LoginlogoutFlg
        {
            get
            {
                return this.loginlogoutFlg;
            }
            set
            {
                this.loginlogoutFlg = value;

                // LoginFlg is always the inverse of LoginlogoutFlg, and both are announced on each
                // set. UpdateLoginUserInfo sets this false while logged in and true when logged
                // out.
                this.LoginFlg = this.loginlogoutFlg ? false : true;

                OnPropertyChanged("LoginlogoutFlg");

                OnPropertyChanged("LoginFlg");
            }
        }

        #endregion

        #region プロパティ(ViewModelの参照)

        /// <summary>プロパティ変更通知</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>しょうか君のメッセージモデル</summary>
        public ObtatoMessageModel MessageModel { get; private set; }

        /// <summary>マイページから作られたメッセージモデル</summary>
        public MyPageMessageModel MyPageMessageModel { get; private set; }

        /// <summary>
        /// Built in the constructor over the same MessageModel and MyPageMessageModel instances
        /// exposed here; RefreshMessage and ClearMessage delegate to it.
        /// </summary>
        public MessageRefresher MessageRefresher { get; private set; }

        /// <summary>
        /// StatusBarに表示するタイトル
        /// </summary>
        private string sideBarTitle = null;
        /// <summary>StatusBarに表示するタイトル</summary>
        public string SideBarTitle
        {
            get
            {
                return this.sideBarTitle;
            }
            set
            {
                this.sideBarTitle = value;
                // Also assigned from the Plugins setter with the first plugin's title, so either
                // path updates the binding.
                this.OnPropertyChanged("SideBarTitle");
            }
        }

        /// <summary>
        /// プロパティ変更イベントを発生させます。
        /// </summary>
        /// <param name="propertyName">プロパティ名。</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is null until something subscribes; when present it runs synchronously
            // on the thread that changed the property.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region プロパティ(Commands)

        /// <summary>画面部品用コマンド準備</summary>
        private void InitializeCommands()
        {
            // Must run before any menu flag is set, because the flag setters execute these
            // commands; the constructor calls it right after storing Host.
            CloseCommand = new DelegateCommand<object>(CloseCommand_Execute);
            MinimizeCommand = new DelegateCommand<object>(MinimizeCommand_Execute);
            MaximizeCommand = new DelegateCommand<object>(MaximizeCommand_Execute);
            NormalizeCommand = new DelegateCommand<object>(NormalizeCommand_Execute);
            CommunicationHomeCommand = new DelegateCommand<object>(CommunicationHomeCommand_Execute);
            OpenDataCommand = new DelegateCommand<object>(OpenDataCommand_Execute);
            OpenDataWithLoggingCommand = new DelegateCommand<object>(OpenDataCommandWithLogging_Execute);
            AEServiceCommand = new DelegateCommand<object>(AEServiceCommand_Execute);
            OpenProductCommand = new DelegateCommand<object>(OpenProductCommand_Execute);
            OpenProductWithLoggingCommand = new DelegateCommand<object>(OpenProductCommandWithLogging_Execute);
            SearchCommand = new DelegateCommand(SearchCommand_Execute);
            Plugin1Command = new DelegateCommand<Obtato.MessageCenter.Plugin.IPlugin>(Plugin1Command_Execute);
        }

        /// <summary>ブラウザを閉じるコマンド</summary>
        public DelegateCommand<object> CloseCommand { get; private set; }


        /// <summary>コミュニケーションホームを開くコマンド</summary>
        public DelegateCommand<object> CommunicationHomeCommand { get; private set; }

        /// <summary>事業所データを開くコマンド</summary>
        public DelegateCommand<object> OpenDataCommand { get; private set; }

        /// <summary>事業所データを開くコマンド</summary>
        public DelegateCommand<object> OpenDataWithLoggingCommand { get; private set; }

        /// <summary>応用的サービスを開くコマンド</summary>
        public DelegateCommand<object> AEServiceCommand { get; private set; }

        /// <summary>プロダクトを開くコマンド</summary>
        public DelegateCommand<object> OpenProductCommand { get; private set; }

        /// <summary>プロダクトを開くコマンド</summary>
        public DelegateCommand<object> OpenProductWithLoggingCommand { get; private set; }


        /// <summary>ビューを最小化するコマンド</summary>
        public DelegateCommand<object> MinimizeCommand { get; private set; }

        /// <summary>ビューを最大化するコマンド</summary>
        public DelegateCommand<object> MaximizeCommand { get; private set; }

        /// <summary>ビューを通常表示にするコマンド</summary>
        public DelegateCommand<object> NormalizeCommand { get; private set; }


        /// <summary>検索ボタン </summary>
        public DelegateCommand SearchCommand { get; private set; }


        /// <summary>プラグイン1を開くコマンド</summary>
        public DelegateCommand<Obtato.MessageCenter.Plugin.IPlugin> Plugin1Command { get; private set; }


        #endregion

        #region プロパティ（サブViewModelクラスの参照プロパティ）

        /// <summary>
        /// ホスト
        /// </summary>
        public Host Host { get; private set; }

        /// <summary>プロダクトのデータを管理するクラス</summary>
        public ProductTabData ProductTabData { get; private set; }

        /// <summary>プロダクトタブの情報選択クラス</summary>
        public ItemsSelector ProductTabSelector { get; private set; }

        /// <summary>プロダクトViewModel</summary>
        public OpenProductViewModel OpenProductViewModel { get; private set; }

        /// <summary>応用的サービスViewModel</summary>
        public AEServiceViewModel AEServiceViewModel { get; private set; }

        /// <summary>共有情報モジュール</summary>
        public CommonModuleData CommonModuleData { get; private set; }

        /// <summary>しょうか君リフレッシャ</summary>
        public Refresher Refresher { get; private set; }

        /// <summary>
        /// 事業所ネットワーク共有状況不可視の為の見た目を実装
        /// </summary>
        public OnlineStatusViewModel OnlineStatusViewModel { get; private set; }

        /// <summary>ビジーインジケータViewModel</summary>
        public BusyIndicatorViewModel BusyIndicatorViewModel { get; private set; }

        /// <summary>ConfigMenuViewModel</summary>
        public ConfigMenuViewModel ConfigMenuViewModel { get; private set; }

        /// <summary>ProductLauncherViewModel</summary>
        public ProductLauncherViewModel ProductLauncherViewModel { get; private set; }

        /// <summary>ProductToolMenuViewModel</summary>
        public ProductToolMenuViewModel ProductToolMenuViewModel { get; private set; }


        /// <summary>コミュニケーションホームViewModel</summary>
        public HomeViewModel HomeViewModel { get; private set; }

        /// <summary>事業所データviewModel</summary>
        public OpenDataViewModel OpenDataViewModel { get; private set; }
        #endregion

        #region プロパティ（Client内のユーティリティクラスプロパティ）
        /// <summary> 公開URL管理クラスのインスタンス</summary>
        public IPublicURLManager UrlManager { get; private set; }

        /// <summary>認証付きWEBの実行クラス</summary>
        public IShowWebWithAuth ShowWebWithAuth { get; private set; }
        #endregion

        /// <summary>
        /// アプリケーションモデルのシングルトンインスタンスのプロパティ（ページからアクセスするため用）
        /// </summary>
        IAppModel appModel
        {
            // Resolved on each use from the application model singleton, so IsLoggedIn and
            // LoginInfo are read at the moment they are needed.
            get { return AppModel.Singleton; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InformationWindowViewModel(Host host)
        {
            // Handed to ProductTabData, which can call it to drop all four menu flags; setting
            // them false executes no command, since the setters only navigate when turning on.
            Action closeCommandExecutedMethod = new Action(() =>
                {
                    this.IsCommunicationHomeOpened = false;
                    this.IsOpenDataOpened = false;
                    this.IsAEServiceOpened = false;
                    this.IsPlugin1Opened = false;
                });

            // Host is stored first because MessageRefresher and the helpers built below read it
            // through this instance.
            this.Host = host;
            this.InitializeCommands();

            this.MessageModel = new ObtatoMessageModel();
            this.MyPageMessageModel = new MyPageMessageModel();
            this.MessageRefresher = new MessageRefresher(this.Host, this.MessageModel, this.MyPageMessageModel);

            //同じモノを別コンポーネントから参照するために同じインスタンスを渡す
            this.ProductTabData = new ProductTabData(closeCommandExecutedMethod);
            this.ProductTabSelector = new ItemsSelector();
            this.CommonModuleData = new CommonModuleData();

            // Refresher, OnlineStatusViewModel and ConfigMenuViewModel receive this instance while
            // it is still being built; HomeViewModel, UrlManager, ShowWebWithAuth and
            // AEServiceViewModel are still null at this point.
            this.Refresher = new Refresher(this);
            this.OpenDataViewModel = new OpenDataViewModel();
            this.OnlineStatusViewModel = new OnlineStatusViewModel(this);
            this.ConfigMenuViewModel = new ConfigMenuViewModel(this);

            //ここから画面で使うViewModel
            this.ProductLauncherViewModel = new ProductLauncherViewModel(this);
            this.ProductToolMenuViewModel = new ProductToolMenuViewModel(this);

            // The data view model calls back into this class: the refresh callback after a list
            // fetch, IsDispFunc to learn whether the office data tab is open, and ShowMainWindow
            // to bring the window up.
            this.OpenDataViewModel.ObtatoDriveDataRefreshCallback = this.RefreshOpenDataCallback;
            this.OpenDataViewModel.IsDispFunc = () => this.IsOpenDataOpened;
            this.OpenDataViewModel.ShowMainWindow = this.ShowMainWindow;
            // SearchResults must exist before any path reaches UpdateSearchCandidates, which
            // clears it first; the data events that trigger it are only subscribed at the end of
            // the constructor.
            SearchResults = new ObservableCollection<SearchCandidate>();

            this.HomeViewModel = new HomeViewModel(this);

            this.UrlManager = Obtato.CommonApp.CCProxy.Communication.Util.PublicURLManager.Singleton;
            this.ShowWebWithAuth = new ShowWebWithAuth();
            this.AEServiceViewModel = new AEServiceViewModel(this);

            // The table's lambdas capture this, so they read and set flag state when invoked at
            // startup, not when the table is built.
            this.InitializeTabSelectActionTable();

            // Needs OpenDataViewModel, built above, to start its monitors when logged in or clear
            // its data list when logged out.
            this.UpdateLoginUserInfo();

            // Cleared before the guide flags, so the AftLoginDaialog calls made by their setters
            // do nothing during construction.
            IsShowLoginDialog = false;
            IsShowGuide1 = false;
            IsShowGuide2 = false;

            ConfigMenuViewModel.IsMenuFocused = true;
            messageBox = new Obtato.CommonApp.CCProxy.Communication.Util.MessageManager();

            // 事業所データの検索の値が変わったら、候補をつくりなおす
            OpenDataViewModel.SortItemChanged += odVM_SortItemChanged;
            // Subscribed last, after SearchResults and the data view model exist, so a sort or
            // filter change never finds the candidate list missing.
            OpenDataViewModel.FilterItemChanged += odVM_FilterItemChanged;
        }

        #region 画面変更／画面遷移するメソッド

        /// <summary>
        /// コミュニケーションホームを開いているかどうか(メニューの処理)
        /// </summary>
        public bool IsCommunicationHomeOpened
        {
            get { return this.isCommunicationHomeOpened; }
            set
            {
                // Only a real change does anything, so re-setting true does not re-navigate.
                if (this.isCommunicationHomeOpened != value)
                {
                    if (value)
                    {
                        // Other menus and the product selection are reset before this flag is
                        // stored, so their notifications fire first and at most one flag ends up
                        // true.
                        this.ResetMenuSelection("IsCommunicationHomeOpened");
                    }
                    this.isCommunicationHomeOpened = value;
                    this.OnPropertyChanged("IsCommunicationHomeOpened");
                    if (value)
                    {
                        // The command gets this as a non-null source, so it navigates instead of
                        // setting the flag again.
                        this.CommunicationHomeCommand.Execute(this);
                    }
                }
            }
        }

        /// <summary>
        /// 事業所データを開いているかどうか（メニューの処理）
        /// </summary>
        public bool IsOpenDataOpened
        {
            get { return this.isOpenDataOpened; }
            set
            {
                if (this.isOpenDataOpened != value)
                {
                    if (value)
                    {
                        this.ResetMenuSelection("IsOpenDataOpened");
                    }
                    this.isOpenDataOpened = value;
                    this.OnPropertyChanged("IsOpenDataOpened");
                    if (value)
                    {
                        // If office data can't be opened, the command selects home instead, whose
                        // reset sets this flag back to false during the same call.
                        this.OpenDataCommand.Execute(this);
                    }
                }
            }
        }

        /// <summary>
        /// 事業所データを表示しているか
        /// </summary>
        public bool IsVisibleOpenDataTab
        {
            get { return this.isVisibleOpenDataTab; }
            set
            {
                if (this.isVisibleOpenDataTab != value)
                {
                    this.isVisibleOpenDataTab = value;
                    // Only a real change is announced; RefreshOpenDataTab sets this from the login
                    // and product state.
                    this.OnPropertyChanged("IsVisibleOpenDataTab");
                }
            }
        }

        /// <summary>
        /// 応用的サービスを開いているかどうか（メニューの処理）
        /// </summary>
        public bool IsAEServiceOpened
        {
            get { return this.isAEServiceOpened; }
            set
            {
                if (this.isAEServiceOpened != value)
                {
                    if (value)
                    {
                        this.ResetMenuSelection("IsAEServiceOpened");
                    }
                    this.isAEServiceOpened = value;
                    this.OnPropertyChanged("IsAEServiceOpened");
                    if (value)
                    {
                        this.AEServiceCommand.Execute(this);
                    }
                }
            }
        }

        /// <summary>
        /// プラグイン1を開いているかどうか（メニューの処理）
        /// </summary>
        public bool IsPlugin1Opened
        {
            get { return this.isPlugin1Opened; }
            set
            {
                if (this.isPlugin1Opened != value)
                {
                    if (value)
                    {
                        // Other menus and any product selection are reset before the flag is
                        // stored, as in the other menu setters.
                        this.ResetMenuSelection("IsPlugin1Opened");
                    }

                    this.isPlugin1Opened = value;
                    this.OnPropertyChanged("IsPlugin1Opened");
                    if (value)
                    {
                        // Each plugin named "Plugin1_Page" is passed to the command; with a null
                        // array the flag is set but FramePage keeps its current page.
                        if (this.plugins != null)
                        {
                            foreach (var plugin in this.plugins)
                            {
                                if (plugin.PluginName.Equals("Plugin1_Page"))
                                {
                                    Plugin1Command.Execute(plugin);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// プラグイン1を表示しているか
        /// </summary>
        public bool IsVisiblePlugin1Tab
        {
            get { return this.isVisiblePlugin1Tab; }
            set
            {
                if (this.isVisiblePlugin1Tab != value) { this.isVisiblePlugin1Tab = value; this.OnPropertyChanged("IsVisiblePlugin1Tab"); }
            }
        }

        /// <summary>
        /// 表示するページ
        /// </summary>
        public Uri FramePage
        {
            get { return this.framePage; }
            set
            {
                // Uri comparison with != checks the addresses, so assigning the same page again
                // raises no notification and the frame stays as it is; OpenProductCommand_Execute
                // relies on the same comparison.
                if (this.framePage != value)
                {
                    this.framePage = value;
                    this.OnPropertyChanged("FramePage");
                }
            }
        }

        /// <summary>
        /// サブダイアログを表示しているかどうか
        /// </summary>
        public bool IsShowSubDialog
        {
            get
            {
                return isShowSubDialog;
            }
            set
            {
                // Raised every time it is assigned, even with the same value.
                isShowSubDialog = value;
                this.OnPropertyChanged("IsShowSubDialog");
            }
        }

        /// <summary>設定を表示するコマンド実行メソッド</summary>
        private void ShowConfigWindow()
        {
            Obtato.MessageCenter.Common.XenAppMode.Reload();
            var dialog = new ConfigWindow();
            dialog.Owner = (Window)this.Host.WindowManager.Window;
            this.IsShowSubDialog = true;
            dialog.ShowDialog();
            if (!Obtato.MessageCenter.Common.XenAppMode.IsEffective)
            {
                try
                {
                    Files.ConfigFile.Instance.Save();
                    Log.Logger.Instance.Info(new MaintenanceCode(61406, 0), Properties.Resources.L61406_0, null);
                }
                catch (Exception ex)
                {
                    Log.Logger.Instance.Error(new MaintenanceCode(61406, 2000), Properties.Resources.L61406_2000, ex);
                }
            }
            this.IsShowSubDialog = false;
        }

        /// <summary>ウィンドウを閉じる</summary>
        private void CloseCommand_Execute(object source)
        {
            // The view passes its Window as the parameter; any other value, including null, is
            // ignored and nothing happens.
            var window = source as Window;
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>ウィンドウを最少化する</summary>
        private void MinimizeCommand_Execute(object source)
        {
            // Same parameter rule as closing: only a Window is acted on.
            var window = source as Window;
            if (window != null)
            {
                window.WindowState = WindowState.Minimized;
            }
        }

        /// <summary>ウィンドウを最大化する</summary>
        private void MaximizeCommand_Execute(object source)
        {
            // Same parameter rule as closing: only a Window is acted on.
            var window = source as Window;
            if (window != null)
            {
                window.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>ウィンドウを通常化する</summary>
        private void NormalizeCommand_Execute(object source)
        {
            // Same parameter rule as closing: only a Window is acted on.
            var window = source as Window;
            if (window != null)
                window.WindowState = WindowState.Normal;
        }

        /// <summary>コミュニケーションホームを開くコマンド実行メソッド</summary>
        private void CommunicationHomeCommand_Execute(object source)
        {
            // A null source means the command was invoked without a parameter, so it sets the flag
            // instead; the setter resets the other menus and calls back here with this as source.
            // A non-null source only switches the frame to the home page.
            if (source == null)
            {
                this.IsCommunicationHomeOpened = true;
                return;
            }

            this.FramePage = new Uri("pack://application:,,,/View/Home/HomeView.xaml");
        }

        /// <summary>事業所データを開くコマンド実行メソッド</summary>
        private void OpenDataCommand_Execute(object source)
        {
            // Null source is routed through the flag setter as in the home command, so the reset
            // of the other menus always happens first.
            if (source == null)
            {
                this.IsOpenDataOpened = true;
                return;
            }

            // Office data needs a logged-in user; see GetOpenDataTabVisiblity, which returns the
            // login state.
            if (this.GetOpenDataTabVisiblity())
            {
                // データ一覧画面を表示
                this.FramePage = new Uri("pack://application:,,,/View/OpenData/OpenDataView.xaml");

                // 詳細情報表示部を閉じる
                this.OpenDataViewModel.CloseDispExpand();

                // データ一覧情報を取得(詳細情報表示部を閉じてからでないと表示崩れが発生する)
                this.OpenDataViewModel.GetListCommand.Execute(source);
            }
            else
            {
                // Selecting home clears IsOpenDataOpened through the menu reset, then the window
                // is shown and the warning is raised or deferred.
                this.IsCommunicationHomeOpened = true;
                this.Host.WindowManager.ShowWindow();
                ShowInvalidDataOpenMessage();
            }
        }

        /// <summary>事業所データを開くコマンド（ロギング付き）実行メソッド</summary>
        private void OpenDataCommandWithLogging_Execute(object source)
        {
            // The operation log entry is written before delegating, so it is recorded even when
            // the open is refused and home is shown instead.
            OpeLogger18.Instance.WriteOperationLog("DMP000-030", null);
            this.OpenDataCommand_Execute(source);
        }


        /// <summary>
        /// 元メニューを選択状態にして、無効を知らせるメッセージを出力する
        /// </summary>
        private void ShowInvalidDataOpenMessage()
        {
            // A visible window shows the warning at once. Otherwise an action is left for the
            // window's next activation: it runs through an asynchronous delegate call, loops
            // reading the shared-memory authentication info until its status is no longer NONE,
            // then sets IsOpenDataOpened to retry the open.
            if (this.Host.WindowManager.IsVisible)
            {
                this.messageBox.Show(this.Host.WindowManager.WindowHandle, MessageType.WarnOK, Properties.Resources.MSG003);
            }
            else
            {
                this.Host.WindowManager.ActivatedAction = () =>
                    {
                        new Action(() =>
                        {
                            while (this.mmfManager.Read<UniIDAuthInfo>().Status == StatusType.NONE)
                            {
                            }

                            // The flag setter raises notifications and navigates, so it is
                            // marshalled back to the UI dispatcher from the background call.
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(()=> this.IsOpenDataOpened = true));
                        }).BeginInvoke(null, null);
                    };
            }
        }

        /// <summary>応用的サービスを開くコマンド実行メソッド</summary>
        private void AEServiceCommand_Execute(object source)
        {
            // The null-source call only sets the flag, and the setter calls back with this, so the
            // log entry below is written once per open.
            if (source == null)
            {
                this.IsAEServiceOpened = true;
                return;
            }
            OpeLogger18.Instance.WriteOperationLog("DMP000-040", null);
            this.FramePage = new Uri("pack://application:,,,/View/AEService/AEServiceView.xaml");
        }

        /// <summary>プラグイン1を開くコマンド実行メソッド</summary>
        private void Plugin1Command_Execute(Obtato.MessageCenter.Plugin.IPlugin source)
        {
            // Null source goes through the flag setter, which looks up the plugin by name and
            // calls back here with it.
            if (source == null)
            {
                this.IsPlugin1Opened = true;
                return;
            }

            // The plugin supplies its own page Uri, which the frame then shows.
            this.FramePage = source.Uri;
        }

        /// <summary>プロダクトを開くコマンド実行メソッド</summary>
        private void OpenProductCommand_Execute(object source)
        {
            // Does nothing while office data is open: no product switch and no menu reset.
            if (this.IsOpenDataOpened)
            {
                return;
            }

            // The data view's filter choice goes back to index 0 whenever a product is opened.
            this.OpenDataViewModel.FilterItemSelectIndex = 0;
            // Only a boxed int yields a code; any other parameter skips the switch but still
            // clears the four menu flags at the end.
            int? selectProductCode = source as int?;
            var productPage = new Uri("pack://application:,,,/View/OpenProduct/OpenProductView.xaml");

            if (selectProductCode.HasValue)
            {
                // 同じプロダクトを表示中の場合は画面を切り替えない
                bool isSameProduct = this.FramePage == productPage
                    && this.ProductTabSelector.SelectedItem != null
                    && this.ProductTabSelector.SelectedItem.Code == selectProductCode;

                // The same product already on screen means no view update and no reselection; the
                // menu flags are still cleared.
                if (!isSameProduct)
                {
                    // The product view model is created on the first product open and reused
                    // later: the item is reselected, the shared ProductTabData rebound and the
                    // product switched.
                    if (this.OpenProductViewModel == null)
                    {
                        this.OpenProductViewModel = new OpenProductViewModel(this, this.ProductTabData, selectProductCode, this.ProductLauncherViewModel, this.ProductToolMenuViewModel, this.CommonModuleData, this.MessageModel, this.MyPageMessageModel);
                    }
                    else
                    {
                        this.OpenProductViewModel.SelectProductData.SelectedItem =
                            this.ProductTabData.Items.FirstOrDefault(i => i.Code == selectProductCode.Value);
                        this.OpenProductViewModel.ProductData = this.ProductTabData;
                        this.OpenProductViewModel.ChangeProduct(selectProductCode);
                    }

                    // A code missing from the product list returns here before FramePage changes
                    // and before the menu flags are cleared, so the current tab stays selected.
                    var selectedProduct = this.ProductTabData.Items.FirstOrDefault(i => i.Code == selectProductCode.Value);
                    if (selectedProduct == null)
                    {
                        return;
                    }
                    selectedProduct.IsSelected = true;
                    this.ProductTabSelector.SelectedItem = selectedProduct;
                    this.FramePage = productPage;
                }
            }

            // Clearing the flags executes no commands, since the setters only navigate on true;
            // the frame keeps the product page just set.
            this.IsCommunicationHomeOpened = false;
            this.IsOpenDataOpened = false;
            this.IsAEServiceOpened = false;
            this.IsPlugin1Opened = false;
        }

        /// <summary>プロダクトを開くコマンド（ロギング付き）実行メソッド</summary>
        private void OpenProductCommandWithLogging_Execute(object source)
        {
            // The same guard as the plain command, placed before the log call so no entry is
            // written when the open would be ignored.
            if (this.IsOpenDataOpened)
            {
                return;
            }

            // A parameter that is not an int is logged with a null product code.
            int? productCode = source as int?;
            OpeLogger18.Instance.WriteProductOperationLog("DMP000-050", productCode);
            this.OpenProductCommand_Execute(source);
        }

        /// <summary>ログイン情報を更新する</summary>
        public void UpdateLoginInfo()
        {
            // Only refreshes the model's login data; the displayed user text is rebuilt separately
            // by UpdateLoginUserInfo.
            appModel.UpdateLoginInfo();
        }

        /// <summary>ログインユーザー情報の表示を更新する</summary>
        public void UpdateLoginUserInfo()
        {
            // Logged in: builds three display strings with full-width spaces and trims leading
            // whitespace, then starts the data monitors. Example: a null last name with first name
            // "B" formats as a leading full-width space, then "B", then the honorific; TrimStart
            // removes that first space. Logged out: only the flag and the data list change, and
            // the user strings keep their last values.
            if (appModel.IsLoggedIn)
            {
                var userInfo = appModel.LoginInfo.UserInfo;

                // A null office name becomes empty, so LoginUserInfo1 is empty after trimming.
                LoginUserInfo1 = string.Format("{0}", userInfo.BnsInfo.BnsName ?? string.Empty);
                LoginUserInfo1 = LoginUserInfo1.TrimStart();
                LoginUserInfo2 = string.Format("{0}\u3000{1}\u3000さん\u3000({2})", userInfo.UserLastName, userInfo.UserFirstName, userInfo.ObtatoId);
                LoginUserInfo2 = LoginUserInfo2.TrimStart();
                LoginUserInfo3 = string.Format("{0}\u3000{1}\u3000さん", userInfo.UserLastName, userInfo.UserFirstName);
                LoginUserInfo3 = LoginUserInfo3.TrimStart();
                LoginlogoutFlg = false;

                // The upload worker is started only when present and its IsBusy is false, so
                // repeated logins do not start it twice.
                if (this.OpenDataViewModel.YdUpMoniter != null && !this.OpenDataViewModel.YdUpMoniter.Woker.IsBusy)
                {
                    this.OpenDataViewModel.YdUpMoniter.Woker.RunWorkerAsync();
                }
                // The cache monitor is executed only when present and its IsStatus is false.
                if (this.OpenDataViewModel.YdCasheMoniter != null && !this.OpenDataViewModel.YdCasheMoniter.IsStatus)
                {
                    this.OpenDataViewModel.YdCasheMoniter.Execute();
                }
                // Called on every logged-in update, with no guard in this class.
                this.OpenDataViewModel.StartUploadMonitor();
                return;
            }

            // Setting the flag also sets LoginFlg true through the setter.
            LoginlogoutFlg = true;
            this.OpenDataViewModel.ClearObtatoDriveDataList();
        }

        #endregion

        #region コミュニケーションホームを開くかどうかの処理（スタートアップの処理）

        /// <summary>各スタートアップ理由に応じたタブ選択開始処理のデリゲートを格納した辞書</summary>
        Dictionary<StartupReason, Action<StartupState>> tabSelectActionTable;

        /// <summary>各スタートアップ理由に応じたタブ選択開始処理のデリゲートを格納した辞書を現在の状態に合わせて作り直す</summary>
        private void InitializeTabSelectActionTable()
        {
            // Rebuilt as a new dictionary each call. Five reasons open home, the two data-open
            // reasons open office data, and Product goes through InitializeTabSelectedProduct; any
            // reason not listed is ignored by InitializeTabSelectedItem.
            this.tabSelectActionTable = new Dictionary<StartupReason, Action<StartupState>>()
            {
                { StartupReason.None,           s => this.IsCommunicationHomeOpened = true },
                { StartupReason.Logon,          s => this.IsCommunicationHomeOpened = true },
                { StartupReason.Service,        s => this.IsCommunicationHomeOpened = true },
                { StartupReason.DataOpen,       s => this.IsOpenDataOpened = true },
                { StartupReason.Hidden,         s => this.IsCommunicationHomeOpened = true},
                { StartupReason.Product,        s => this.InitializeTabSelectedProduct(s) },
                { StartupReason.DataOpen_OLRenkei, s => this.IsOpenDataOpened = true},
                { StartupReason.DataOpen_Local, s => this.IsCommunicationHomeOpened = true},
            };
        }

        /// <summary>ログイン後にタブ選択する必要があるかどうか</summary>
        private bool IsNeedLoginTabSelect(StartupReason reason)
        {
            // Only the two reasons that open office data wait for login, matching
            // GetOpenDataTabVisiblity, which returns the login state.
            return
                (
                reason == StartupReason.DataOpen ||
                reason == StartupReason.DataOpen_OLRenkei
                );
        }

        /// <summary>スタートアップ状態がプロダクト状態の場合に採用されるタブ選択処理</summary>
        /// <param name="statupState"></param>
        private void InitializeTabSelectedProduct(StartupState statupState)
        {
            // A code from the startup arguments wins over the one saved in the state file; with
            // neither, or with no products, home is selected.
            int? productCode = null;

            if (statupState.HasProductCode())
            {
                productCode = statupState.ProductCode.Value;
            }
            else
            {
                // 起動引数でプロダクトコードが渡されなかった場合は、StateFileから取得する
                productCode = Files.StateFile.Instance.ProductTab.ProductCode;
            }

            if (!productCode.HasValue || !ProductTabData.HasItems())
            {
                // プロダクトコードが無い場合はホームタブを選択状態にする
                this.IsCommunicationHomeOpened = true;
                return;
            }

            // Matching ignores the last digit: for a requested 1235, a listed 1232 matches because
            // 1232 / 10 and 1235 / 10 are both 123. The first such item in list order wins.
            var selectProduct = this.ProductTabData.Items.FirstOrDefault(i => i.Code / 10 == productCode.Value / 10);
            if (selectProduct != null)
            {
                // 取得結果が存在する場合は取得したタブを選択する
                selectProduct.IsSelected = true;
                this.ProductTabSelector.SelectedItem = selectProduct;

                // The listed item's own code is passed, not the requested one, so the exact-code
                // lookup inside OpenProductCommand_Execute finds the same item.
                this.OpenProductCommand.Execute(selectProduct.Code);
            }
            else
            {
                this.IsCommunicationHomeOpened = true;
            }
        }

        /// <summary>スタートアップ要因に応じたデフォルトのタブ選択状態を選択状態にする処理
        /// </summary>
        /// <param name="startupState"></param>
        /// <param name="isAfterLogin"></param>
        public void InitializeTabSelectedItem(StartupState startupState, bool isAfterLogin)
        {
            // Acts only when the call's timing matches the reason. Example: DataOpen with
            // isAfterLogin false returns here and the later after-login call opens office data;
            // Logon acts only on the call made with isAfterLogin false.
            if ((this.IsNeedLoginTabSelect(startupState.Reason)) != isAfterLogin)
            {
                return;
            }

            Action<StartupState> action;
            // TryGetValue keeps reasons without an entry from throwing; they simply leave the
            // current tab as it is.
            if (!this.tabSelectActionTable.TryGetValue(startupState.Reason, out action))
            {
                // tabSelectActionTable に登録が無いスタートアップ要因の場合は何もしない。
                return;
            }

            action.Invoke(startupState);
        }

        #endregion

        #region プロダクト販売有無が変化したときの挙動

        /// <summary>
        /// プロダクト情報が最新化されたあと、タブ選択状態を適切に変更する
        /// </summary>
        public void ResetTabSelectItem()
        {
            // After product info is refreshed, home is forced when the advanced service tab is
            // open but no longer offered, or when the selected product tab has left the list; the
            // first condition is checked first, and otherwise the selection stays.
            if (this.IsAEServiceOpened && !this.ProductTabData.HasAE)
            {
                // 応用的サービスが開いていて、応用的サービスが無い場合は、
                // コミュニケーションホームを開く。
                this.IsCommunicationHomeOpened = true;
            }
            else if (this.ProductTabSelector.SelectedItem != null
                && !this.ProductTabData.Items.ToList().Exists(m => m.Code == this.ProductTabSelector.SelectedItem.Code))
            {
                // プロダクトタブで選択アイテムが、リストにひとつもない場合は、
                // コミュニケーションホームを開く。
                this.IsCommunicationHomeOpened = true;
            }
            else
            {
                // なにもしない。
            }
        }

        #endregion

        #region 事業所データを開けるか、プラグインが有効かどうかの処理
        private void RefreshOpenDataTab()
        {
            // Evaluating visibility can also change the data view's file and sort list visibility.
            this.IsVisibleOpenDataTab = GetOpenDataTabVisiblity();

            if (this.IsVisibleOpenDataTab == true)
            {
                // プラグインが設定されていない場合は一覧を表示させない
                if (this.Plugins == null || this.Plugins.Length == 0)
                {
                    this.IsVisiblePlugin1Tab = false;
                }
                else
                {
                    // Plugin 1 is shown only while office data is shown and at least one plugin is
                    // set.
                    this.IsVisiblePlugin1Tab = true;
                }
            }
            else
            {
                this.IsVisiblePlugin1Tab = false;
            }

            // 事業所データが非表示になった場合はコミュニケーションホームへ遷移
            if (!this.IsVisibleOpenDataTab && this.IsOpenDataOpened)
            {
                this.IsCommunicationHomeOpened = true;
            }
            // プラグインが非表示になった場合はコミュニケーションホームへ遷移
            if (!this.IsVisiblePlugin1Tab && this.IsPlugin1Opened)
            {
                this.IsCommunicationHomeOpened = true;
            }
        }

        /// <summary>
        /// 事業所データを開けるかどうかを取得する
        /// </summary>
        /// <returns>true:開ける、false:開けない</returns>
        private bool GetOpenDataTabVisiblity()
        {
            // Always returns the login state; the product checks only set the data view's file and
            // sort list visibility. Both are hidden when no product at or above Gen2013 has a
            // dictionary entry flagged IsKaikeiAE and IsActivated; shown when one exists and the
            // user is logged in; left as they are when product data is missing or the user is
            // logged out.
            if (this.ProductTabData == null)
            {
                return AppModel.Singleton.IsLoggedIn;
            }

            var data = this.ProductTabData;
            var productTab = data.Items;
            var productInfoDict = data.ProductInformationDictionary;

            if (productTab == null || productInfoDict == null)
            {
                return AppModel.Singleton.IsLoggedIn;
            }

            if (!productTab.ToList().Exists(i => i.Generation >= ObtatoGeneration.Gen2013 &&
                productInfoDict.ContainsKey(i.Code) && (productInfoDict[i.Code].IsKaikeiAE) && productInfoDict[i.Code].IsActivated))
            {
                OpenDataViewModel.FileItemListVisibility = Visibility.Hidden;
                OpenDataViewModel.SortItemListVisibility = Visibility.Hidden;
                return AppModel.Singleton.IsLoggedIn;
            }

            if (AppModel.Singleton.IsLoggedIn)
            {
                OpenDataViewModel.FileItemListVisibility = Visibility.Visible;
                OpenDataViewModel.SortItemListVisibility = Visibility.Visible;
            }

            return AppModel.Singleton.IsLoggedIn;
        }
        #endregion

        /// <summary>
        /// メインウィンドウを表示する
        /// </summary>
        private void ShowMainWindow()
        {
            // Passed to OpenDataViewModel as its ShowMainWindow callback; a missing host or window
            // manager makes it return without doing anything.
            if (null == Host)
            {
                return;
            }

            if (null == Host.WindowManager)
            {
                return;
            }

            Host.WindowManager.ShowWindow();
        }

        /// <summary>スタートガイダンスを表示します</summary>
        public void ShowStartupGuide()
        {
            // The false argument is forwarded as is to ConfigMenuViewModel; nothing happens before
            // that view model exists.
            if (this.ConfigMenuViewModel != null)
            {
                this.ConfigMenuViewModel.ShowStartupGuide(false);
            }
        }

        #region 事業所タブの設定メニュー手前の３個の状態を管理する

        /// <summary>
        /// 各メニュー状態のリセットを行います。
        /// </summary>
        private void ResetMenuSelection(string propName)
        {
            // Called by a menu flag setter just before it stores true: turns the other three flags
            // off, deselects any product tab and resets the data filter index to 0. Setting those
            // flags false executes no command, so this does not recurse into navigation.
            this.ResetContentsMenu(propName);
            this.ClearProductSelected();
            this.OpenDataViewModel.FilterItemSelectIndex = 0;
        }

        /// <summary>
        /// 事業所データ、応用的サービス、プラグイン1の各メニューをリセットする
        /// </summary>
        /// <param name="propName"></param>
        private void ResetContentsMenu(string propName)
        {
            // A new dictionary maps each of the four flag property names to an action clearing the
            // other three; its indexer throws KeyNotFoundException for any other name, so only
            // those four names can be passed.
            new Dictionary<string, Action>()
            {
                { 
                  "IsCommunicationHomeOpened", 
                  new Action(()=>
                  {
                       this.IsOpenDataOpened = false;
                       this.IsAEServiceOpened = false;
                       this.IsPlugin1Opened = false;
                  })
                },
                { 
                  "IsOpenDataOpened", 
                  new Action(()=>
                  {
                      this.IsCommunicationHomeOpened = false;
                      this.IsAEServiceOpened = false;
                      this.IsPlugin1Opened = false;

                  })
                },
                { 
                  "IsAEServiceOpened", 
                  new Action(()=>
                  {
                      this.IsCommunicationHomeOpened = false;
                      this.IsOpenDataOpened = false;
                      this.IsPlugin1Opened = false;

                  })
                },
                { 
                  "IsPlugin1Opened", 
                  new Action(()=>
                  {
                      this.IsCommunicationHomeOpened = false;
                      this.IsOpenDataOpened = false;
                      this.IsAEServiceOpened = false;

                  })
                },
            }
                [propName]
                .Invoke();
        }

        /// <summary>
        /// プロダクトメニューの解除を行います。
        /// </summary>
        private void ClearProductSelected()
        {
            // Only the first item marked IsSelected is cleared; the selector itself is emptied in
            // any case.
            var selectedItem =
                this.ProductTabData.Items.FirstOrDefault(i => i.IsSelected == true);
            if (selectedItem != null)
            {
                selectedItem.IsSelected = false;
            }
            this.ProductTabSelector.SelectedItem = null;
        }
        #endregion

        #region 検索機能
        /// <summary>
        /// 検索ボタンの処理
        /// </summary>
        private void SearchCommand_Execute()
        {
            // No candidate picked: non-empty text goes to the FAQ search and empty text does
            // nothing. A data candidate opens that data: directly in detail when office data is
            // already open, otherwise by opening the tab first, which requests the list, and then
            // expanding it. Any other candidate searches the current text as FAQ.
            var selectedItem = SelectedItem;

            if (selectedItem == null)
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    return;
                }
                FaqSearch(SearchText);
                return;
            }
            if (selectedItem.IsData)
            {
                if (IsOpenDataOpened)
                {
                    OpenDataViewModel.ShowDataAndOpenDatail(selectedItem.Data);
                }
                else
                {
                    IsOpenDataOpened = true;
                    OpenDataViewModel.ShowDataAndExpand(selectedItem.Data);
                }
                return;
            }
            FaqSearch(SearchText);
        }

        /// <summary>
        /// FAQを検索する
        /// </summary>
        /// <param name="searchText">辞書検索（FAQ)キーワード</param>
        private void FaqSearch(string searchText)
        {
            // The URL is the FAQ search address, a fixed first version_code, optional ones from
            // product flags, one per product with an FAQ version code plus its grade and any
            // additional codes, extra help-page codes, and the encoded keyword. Each code ends in
            // an underscore, so a product with FAQVersionCode "X" and grade Pro adds
            // "&version_code=X_Pro1U".
            OpeLogger18.Instance.WriteOperationLog("DMP000-010", null);
            StringBuilder builder = new StringBuilder(256);
            builder.Append(this.UrlManager.FAQSearchURL);
            // The first parameter starts the query with a question mark, so every later parameter
            // is joined with an ampersand.
            builder.Append("?version_code=99002_");

            if (this.ProductTabData.Items.Any(i => i.IsAfter16Product))
            {
                builder.Append("&version_code=99001_");
            }

            // Added only when ProductTabData reports online items.
            if (this.ProductTabData.HasOnlineItems())
            {
                builder.Append("&version_code=99000_");
            }

            foreach (LauncherInfo product in this.ProductTabData.Items)
            {
                if (!string.IsNullOrEmpty(product.FAQVersionCode))
                {
                    builder.Append("&version_code=");
                    builder.Append(product.FAQVersionCode);
                    builder.Append("_");
                    var funcFAQ = funcFaqGrade(product);
                    if (null != funcFAQ)
                    {
                        builder.Append(funcFAQ);
                    }
                    // Additional codes are added with no grade suffix, only the trailing
                    // underscore.
                    if (product.AdditionalFAQVersionCode != null)
                    {
                        foreach (string additionalFAQVersionCode in product.AdditionalFAQVersionCode)
                        {
                            builder.Append("&version_code=");
                            builder.Append(additionalFAQVersionCode);
                            builder.Append("_");
                        }
                    }
                }
            }

            // ヘルプページ(Redtail)
            if (builder.ToString().Contains("12002_"))
            {
                // These help-page checks scan the whole URL built so far, so a matching code from
                // any product or from an additional code triggers them.
                builder.Append("&version_code=20000_");
                builder.Append("&version_code=20002_");
                builder.Append("&version_code=20001_");
            }

            // ヘルプページ(Blue)
            if (builder.ToString().Contains("18001_"))
            {
                builder.Append("&version_code=20000_");
                builder.Append("&version_code=20001_");
            }

            // ヘルプページ(AE対応BLUE)
            if (builder.ToString().Contains("14002_") || builder.ToString().Contains("19001_"))
            {
                builder.Append("&version_code=20003_");
            }

            builder.Append("&keyword=");
            // A null keyword encodes to null, which Append ignores, leaving the URL ending in
            // "keyword=".
            builder.Append(HttpUtility.UrlEncode(searchText));

            ShowWebHelpByUrl webPageExecuter = new ShowWebHelpByUrl();
            // The help page is opened against this process's main window handle, not the Host
            // window handle used by the other web calls in this class.
            IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
            webPageExecuter.Execute(mainWindowHandle, builder.ToString());
        }

        /// <summary>
        /// Returns a grade suffix only for non-online products when the info dictionary exists.
        /// With Code 1232: family 1232 / 1000 = 1 and major 1232 % 10 = 2, so the grade is looked
        /// up; a missing entry maps to ErrorGrade and, like any grade not listed, returns null.
        /// Code 1230 has major 0 and returns faqBlue; family 2 codes use the grade lookup; other
        /// families return null.
        /// </summary>
        private string funcFaqGrade(LauncherInfo product)
        {
            if (product.Generation != ObtatoGeneration.Online && this.ProductTabData.ProductInformationDictionary != null)
            {
                int productFamilyCode = product.Code / 1000;
                int productMajorVersion = product.Code % 10;

                if ((productFamilyCode == 1 && productMajorVersion != 0) || productFamilyCode == 2)
                {
                    IProductInfoHepler productInfo;
                    this.ProductTabData.ProductInformationDictionary.TryGetValue(product.Code, out productInfo);

                    switch (productInfo == null ? CustomProductGrade.ErrorGrade : productInfo.ProductGrade)
                    {
                        case CustomProductGrade.Std:
                            return faqStd;
                        case CustomProductGrade.Pro:
                            return faqPro;
                        case CustomProductGrade.Pro2U:
                            return faqPro2U;
                        case CustomProductGrade.Pro5U:
                            return faqPro5U;
                        case CustomProductGrade.NW:
                            return faqNW;
                        case CustomProductGrade.AE:
                            return faqAE;
                    }
                }
                else if (productFamilyCode == 1)
                {
                    return faqBlue;
                }
            }

            return null;
        }
        #endregion

        #region しょうか君のメッセージ・データ開くメニューのリフレッシュする
        /// <summary>
        /// Sidebarの情報を最新化する。
        /// </summary>
        internal void RefreshSideBar()
        {
            //事業所データタブの表示非表示
            this.RefreshOpenDataTab();

            //コンフィグメニューバー
            this.ConfigMenuViewModel.RefreshConfigMenuBar();
        }

        /// <summary>
        /// しょうか君情報を最新化する。
        /// </summary>
        internal void RefreshMessage(RefreshMode mode = RefreshMode.Manual)
        {
            //LicenseInfoから抽出
            var strgen = ProductTabData.ProductLicenseInfo.Select(pli => pli.LicensedCode);

            // The licensed code of each entry in ProductLicenseInfo is collected into an array and
            // passed with the mode; the mode defaults to Manual.
            this.MessageRefresher.Refresh(
                strgen.ToArray(),
                mode);
        }

        /// <summary>
        /// しょうか君情報を削除する
        /// </summary>
        internal bool ClearMessage()
        {
            // Returns the refresher's result unchanged.
            return this.MessageRefresher.Clear();
        }

        /// <summary>
        /// 事業所データ情報を最新化する。
        /// </summary>
        internal void RefreshOpenData(RefreshMode mode = RefreshMode.Startup)
        {
            // Automatic needs login and an openable data tab; Manual needs only login and rebuilds
            // the search candidates even if fetching throws; Startup schedules one fetch after a
            // random delay. Automatic and Startup skip fetching when the share-data state file
            // lists this user with HasShareData false; a user not found, or an exception while
            // reading the file, still proceeds.
            switch (mode)
            {
                //自動取得・手動取得の場合は都度処理を行う
                case RefreshMode.Automatic:
                    if (Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn && GetOpenDataTabVisiblity())
                    {
                        try
                        {
                            Files.ShareDataStateFile.Load();
                            var user = Files.ShareDataStateFile.Instance.Users.Find(c => c.UserId == appModel.LoginInfo.UserId);
                            if (user != null && user.HasShareData == false)
                            {
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The mode itself is passed as the command parameter.
                        this.OpenDataViewModel.GetListCommand.Execute(mode);
                    }
                    break;
                case RefreshMode.Manual:
                    try
                    {
                        // The candidates are rebuilt in the finally block even when not logged in,
                        // which clears stale data entries after logout.
                        if (Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn)
                        {
                            this.OpenDataViewModel.GetListCommand.Execute(mode);
                        }
                    }
                    finally
                    {
                        UpdateSearchCandidates();
                    }
                    break;
                case RefreshMode.Startup:
                    if (Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn)
                    {
                        try
                        {
                            Files.ShareDataStateFile.Load();
                            var user = Files.ShareDataStateFile.Instance.Users.Find(c => c.UserId == appModel.LoginInfo.UserId);
                            if (user != null && user.HasShareData == false)
                            {
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The timer is kept in a field so that ExecuteGetList can stop it on its
                        // first tick.
                        execDelayTimer = new Timer();
                        execDelayTimer.Tick += ExecuteGetList;
                        var rnd = new Random(System.DateTime.Now.Millisecond);
                        // Random.Next(n) returns 0 to n - 1. With ExecDelayTime 30 the bound is 30
                        // * 1000 * 60 = 1,800,000, so the delay is under 30 minutes, in
                        // milliseconds. Seeding with the current millisecond allows 1000 distinct
                        // seeds.
                        int delayTime = rnd.Next(ExecDelayTime * 1000 * 60);   // msec単位、最大指定時間までを指定
                        execDelayTimer.Interval = delayTime;
                        //通信＆情報反映するまでに時間が掛かるので起動毎に指定遅延時間から開始する
                        execDelayTimer.Start();
                    }
                    break;
            }
        }

        //開くビューの更新部分
        Timer execDelayTimer = null;
        void ExecuteGetList(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once; the fetch runs as Manual, and the
            // candidates are rebuilt even if it throws.
            execDelayTimer.Stop();
            try
            {
                this.OpenDataViewModel.GetListCommand.Execute(RefreshMode.Manual);
            }
            finally
            {
                UpdateSearchCandidates();
            }
        }

        /// <summary>事業所一覧の取得完了時の処理</summary>
        internal void RefreshOpenDataCallback()
        {
            // Set as the data view's refresh callback in the constructor. The home information
            // area is refreshed only when HomeViewModel and its area exist; then tab visibility,
            // the config bar and search candidates are refreshed in that order.
            if (this.HomeViewModel != null && this.HomeViewModel.InformationAreaViewModel != null)
            {
                this.HomeViewModel.InformationAreaViewModel.RefreshDataList();
            }
            this.RefreshSideBar();
            UpdateSearchCandidates();
        }

        /// <summary>プロダクトの支払登録画面を開く</summary>
        internal void ShowProductRegisterPage(int productId)
        {
            // Unknown product ids return silently, before any URL is built.
            if (!this.ProductTabData.ProductInformationDictionary.ContainsKey(productId)) { return; }

            var customerNumber = this.ProductTabData.ProductInformationDictionary[productId].CustomerNumber;

            StringBuilder builder = new StringBuilder();
            builder.Append(this.UrlManager.ProductRegisterURL);
            // A customer number, when present, becomes the only query parameter.
            if (!string.IsNullOrEmpty(customerNumber)) { builder.Append(string.Format("?accountNum={0}", customerNumber)); }

            try
            {
                // A failure to open the page is logged with its maintenance code and not rethrown.
                this.ShowWebWithAuth.Execute(this.Host.WindowManager.WindowHandle, builder.ToString(), false);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(new MaintenanceCode(61405, 2001), Properties.Resources.L61405_2001, ex);
            }
        }

        /// <summary>マイページを開く</summary>
        public void OpenMyPageUrl(string url = null)
        {
            // A null url means the configured my-page address.
            string targetUrl = url != null ? url : UrlManager.MyPageURL;

            // Logged-in users open it through the authenticated helper on the host window;
            // otherwise it goes to ShowWebUtility, which receives the same maintenance code and
            // message for logging.
            if (Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn)
            {
                try
                {
                    this.ShowWebWithAuth.Execute(this.Host.WindowManager.WindowHandle, targetUrl, false);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(new MaintenanceCode(61405, 2001), Properties.Resources.L61405_2001, ex);
                }
            }
            else
            {
                ShowWebUtility.ShowWeb(targetUrl, 61405, 2001, Obtato.MessageCenter.Client.Properties.Resources.L61405_2001);
            }
        }
        #endregion

        #region ウィンドウがアクティブになった時の乱発抑制フラグ

        /// <summary>事業所データのウィンドウが開いている場合は再アクティブを防止する</summary>
        /// <returns>true:アクティベートする。false:アクティベートしない</returns>
        public bool CanWindowActiveAndSkipTimeClear()
        {
            // A pending skip is consumed: the first call inside the 10-minute window clears it and
            // refuses, so the next call can succeed. While office data is open activation is
            // refused and the skip is left untouched.
            if (this.IsSkipWindowActive)
            {
                this.IsSkipWindowActive = false;
                return false;
            }

            if (this.IsOpenDataOpened)
            {
                return false;
            }

            return true;
        }

        /// <summary>10分経つまでウィンドウがアクティブにならないようにする</summary>
        DateTime skipTimeWindowActive = DateTime.MinValue;

        /// <summary>ブラウザを開かない場合に10分間はブラウザがアクティベートするのをスキップする</summary>
        public bool IsSkipWindowActive
        {
            get
            {
                // Example: setting true at time T stores T plus 10 minutes; the getter reports
                // true up to and including that moment, after which the skip ends by itself.
                if (this.skipTimeWindowActive >= DateTime.Now)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    this.skipTimeWindowActive = DateTime.Now.AddMinutes(10);
                }
                else
                {
                    // MinValue is earlier than any current time, so false makes the getter return
                    // false at once.
                    this.skipTimeWindowActive = DateTime.MinValue;
                }
            }
        }
        #endregion

        /// <summary>
        /// Works only when the main window is an InformationWindow whose frame holds a Page whose
        /// DataContext implements IPlugin; that plugin then subscribes to the tracker set through
        /// Provider, and the tracker receives the login state and access token.
        /// </summary>
        public void NavigationFrameRegist()
        { 
            // このアプリケーションのメインウィンドウのうちFrameの中に表示されているUserControlにSubscribeする。
            if (System.Windows.Application.Current.MainWindow is InformationWindow)
            {
                Page loadedPage = ((InformationWindow)System.Windows.Application.Current.MainWindow).InFrame.Content as Page;
                // After the as cast, this is Page test is true only for a non-null page, so it
                // acts as a null check.
                if (loadedPage is Page)
                {
                    Obtato.MessageCenter.Plugin.IPlugin iplugin = loadedPage.DataContext as Obtato.MessageCenter.Plugin.IPlugin;
                    if (iplugin != null)
                    {
                        iplugin.Subscribe(provider);
                        provider.TrackExecute(new Obtato.MessageCenter.Plugin.PapCommonInfo(
                            Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn,
                            Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.LoginInfo.TokenInfo.AccessToken));
                    }
                }
            }
        }
    }
}
