using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using System.Windows.Markup;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Main.Oshirase;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Settings;

namespace Obtato.Kaikei.Shotoku.Main
{
  using user = Shotoku.Contract.ServiceContract.DataContract;
  using System.Windows.Input;
  using Obtato.Kaikei.Shotoku.Library.Local.ViewModels;
  using UserModule = Obtato.Kaikei.Shotoku.UIModules.Dialogs;
  using ProgressDialog = Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog;

    /// <summary>
    /// Interaction logic for Shell.xaml
    /// </summary>
    public partial class Shell : Window, IShellView, ISerializableShellConfig, IShotokuSlidingBoardHost
    {
        #region PresenterがNULLの時使用するクラス
        private class NullPresenter : IShellPresenter
        {
            public IShellView View
            {
                get { return null; }
                set
                { }
            }
            DelegateCommand<string> doNoting = new DelegateCommand<string>(cmd => { });
            public DelegateCommand<string> CloseCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ChangeViewCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ZoomCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ShowKihonSetteiDialogCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ToggleNotifyMessage
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ToggleErrorMessage
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ToggleWarningMessage
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> ToggleInfoMessage
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> RequestHelpCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> SideViewCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> RelativeZoomCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> FitHeightCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> FitWidthCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> CloseBoardCommand
            {
                get { return doNoting; }
            }
         public DelegateCommand<string> ChangeNaviStateCommand
         {
            get { return doNoting; }
         }
            public DelegateCommand<string> ShowGuideCommand
            {
                get { return doNoting; }
            }
            public DelegateCommand<string> EtaxCommand
            {
                get { return doNoting; }
            }

            public void InitMainViews(Grid main)
            {
            }

            public void SetFrontView(string name, MainViewChangedReason reason)
            {
            }

            public void SaveData()
            {
            }

            public void ToggleMessage(お知らせ項目.Level level)
            {
            }

            public void RequestHelp()
            {
            }

            public void SetNaviView(string name)
            {
            }

            public void UpdateData()
            {
            }

            public void ForceUpdateData()
            {
            }

            public void ToggleSideViewVisibility()
            {
            }

            public void UpdateCommands()
            {
            }

            public void PublishShosaiClose()
            {
            }

            public bool IsPrintView()
            {
                return false;
            }

            public void Reload()
            {
            }

            public bool PreETaxFunctionCheck()
            {
                return true;
            }

            public void SetMyNumberClear()
            {
            }

            public void ReturnPreviousView(string non)
            {
            }

            /// <summary>
            /// 減価償却明細簿出力後、画面を閉じた後に、原価償却資産一覧画面に
            /// 移動するためのイベントを発行する。
            /// </summary>
            public DelegateCommand<string> NotifyGenkaShokyakuListScreenCommand
            {
                get { return doNoting; }
            }
        }
        #endregion

        private static readonly log4net.ILog log = Logger.Logger.GetLogger();

        #region フィールド
        private IUnityContainer _container;
        private ZoomEvent _zoomEvent;
        private DataReloadedEvent _dataReloadedEvent;
        private IInputElement _osInputElement;
        private IInputElement _sosinputElement;
        private IShellLoadModel _bootstrapModel;
        private IEventAggregator _ea;
        private NaviViewModeChangedEventArg _currentNaviViewModeChangedEventArg;
        private UserModule.ProgressDialog.SetupProgressDialog.Suppresser _suppresser;

        /// <summary>ガイド画面表示イベント</summary>
        private event EventHandler NotifyShowGuide
        {
            add 
            {
                notifyShowGuide -= value;
                notifyShowGuide += value;
            }
            remove { notifyShowGuide -= value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cont">コンテナ情報</param>
        /// <param name="ea">イベントの集約情報</param>
        public Shell(IUnityContainer cont, IEventAggregator ea)
        {
            InitializeComponent();

            #region 初期表示設定

            // 実施年度が取得できない場合はアプリの標準タイトルを設定する
            if (Library.Environment.Nendo != 0)
            {
                this.Title = string.Format("所得税確定申告モジュール（{0}年分）",
                  Library.Environment.WarekiNendoString);
            }
            else
            {
                this.Title = "所得税確定申告モジュール";
            }
            #endregion

            // 初期化データ取得
            _container = cont;

            #region 拡大率セレクタイベントの登録
            _zoomEvent = ea.GetEvent<ZoomEvent>();
            this.zoomSlider.ValueChanged += (sender, e) =>
            {
                if (_zoomEvent != null)
                {
                    var palam = new ZoomEventPalam()
                    {
                        Value = e.NewValue,
                        IsPrint = _presenter.IsPrintView(),
                    };
                    _zoomEvent.Publish(palam);
                }
            };
            // ホイールズーム
            ea.GetEvent<WheelZoomEvent>().Subscribe(this.WheelZoomEventHandler, ThreadOption.UIThread, true);
            // ズーム率セット
            ea.GetEvent<SetZoomRateEvent>().Subscribe(this.SetZoomRate, ThreadOption.UIThread, true);

            #endregion

            // データリロード時にサブスクライブしているイベント群にパブリッシュする

            _dataReloadedEvent = ea.GetEvent<DataReloadedEvent>();

            // イベント集約クラスを記憶
            _ea = ea;

            #region Slidingboard表示時にイベントを発行する
            SlidingBoardOpenEvent slidingBoardOpenEvent = ea.GetEvent<SlidingBoardOpenEvent>();
            this.SlidingBoard.Opened += (sender, e) =>
            {
                if (this.BoardOpened != null)
                {
                    this.BoardOpened(sender, e);
                }
                slidingBoardOpenEvent.Publish(null);
            };

            SlidingBoardCloseEvent slidingBoardCloseEvent = ea.GetEvent<SlidingBoardCloseEvent>();
            this.SlidingBoard.Closed += (sender, e) =>
            {
                if (this.BoardClosed != null)
                {
                    this.BoardClosed(sender, e);
                }
                slidingBoardCloseEvent.Publish(null);
            };
            #endregion

            slidingBoardCloseEvent.Subscribe(this.SlidingBoardCloseEventHandler, ThreadOption.UIThread, true);

            #region ナビゲーションウィンドウモード変更イベントのサブスクライブ
            // ナビゲーションウィンドウモード変更イベントのサブスクライブ
            ea.GetEvent<NaviViewModeChangedEvent>().Subscribe(this.NaviViewModeChangedEventHandler); 
            #endregion

            #region 表示画面変更イベントのサブスクライブ
            ea.GetEvent<ShowKaikeiScreenEvent>().Subscribe(this.ShowKaikeiScreenEventHandler); 
            #endregion

            #region 操作ログ記録イベントのサブスクライブ
            ea.GetEvent<WriteOperationLogEvent>().Subscribe(this.WriteOperationLogEventHandler, ThreadOption.UIThread, true); 
            #endregion

            RegistNotifyShowGuide();

            // Bind
            DataContext = this;
        }
        #endregion

        IShellPresenter _presenter = new NullPresenter();

        #region コマンド
        public DelegateCommand<string> CloseCommand
        {
            get { return _presenter.CloseCommand; }
        }
        public DelegateCommand<string> ChangeViewCommand
        {
            get { return _presenter.ChangeViewCommand; }
        }
        public DelegateCommand<string> ZoomCommand
        {
            get { return _presenter.ZoomCommand; }
        }
        public DelegateCommand<string> ShowKihonSetteiDialogCommand
        {
            get { return _presenter.ShowKihonSetteiDialogCommand; }
        }
        public DelegateCommand<string> ToggleNotifyMessage
        {
            get { return _presenter.ToggleNotifyMessage; }
        }
        public DelegateCommand<string> ToggleErrorMessage
        {
            get { return _presenter.ToggleErrorMessage; }
        }
        public DelegateCommand<string> ToggleWarningMessage
        {
            get { return _presenter.ToggleWarningMessage; }
        }
        public DelegateCommand<string> ToggleInfoMessage
        {
            get { return _presenter.ToggleInfoMessage; }
        }
        public DelegateCommand<string> RequestHelpCommand
        {
            get { return _presenter.RequestHelpCommand; }
        }
        public DelegateCommand<string> SideViewCommand
        {
            get { return _presenter.SideViewCommand; }
        }
        public DelegateCommand<string> RelativeZoomCommand
        {
            get { return _presenter.RelativeZoomCommand; }
        }
        public DelegateCommand<string> FitHeightCommand
        {
            get { return _presenter.FitHeightCommand; }
        }
        public DelegateCommand<string> FitWidthCommand
        {
            get { return _presenter.FitWidthCommand; }
        }
        public DelegateCommand<string> CloseBoardCommand
        {
            get { return _presenter.CloseBoardCommand; }
        }
        public DelegateCommand<string> ChangeNaviStateCommand
        {
            get { return _presenter.ChangeNaviStateCommand; }
        }
        public DelegateCommand<string> ShowGuideCommand
        {
            get { return _presenter.ShowGuideCommand; }
        }
        public DelegateCommand<string> EtaxCommand
        {
            get { return _presenter.EtaxCommand; }
        }
        #endregion

        /// <summary>
        /// 会計へ戻る通知
        /// </summary>
        public event EventHandler ShowOwner;

        public void Initialize(IShellPresenter presenter)
        {
            _presenter = presenter;
            _presenter.View = this;
            ShowMessage(お知らせ項目.Level.None);
        }

        /// <summary>
        /// 表示画面変更
        /// </summary>
        /// <param name="dummy"></param>
        private void ShowKaikeiScreenEventHandler(string dummy)
        {
            log.Debug("enter");
            if (NotifyGenkaShokyakuListScreen != null)
            {
                NotifyGenkaShokyakuListScreen(this, null);
            }
            log.Debug("exit");
        }

        /// <summary>
        /// ウィンドウにフォーカスを当てる<para/>
        /// 他に優先すべき要素がなければウィンドウにフォーカスが当たる
        /// </summary>
        public void FocusSelf()
        {
            FocusManager.SetFocusedElement(this, this);
        }

        /// <summary>
        /// e-tax起動処理<para/>
        /// e-taxが起動していた場合は前面へ移動させる
        /// e-taxが起動していなかった場合は事前条件の判定を行う
        /// 事前条件を満たしているならばe-tax起動処理を行う
        /// </summary>
        public void FireETaxKakidash()
        {
            log.Debug("enter");
            var loadModel = _container.Resolve<IShellLoadModel>();
            if (!loadModel.該当年度か)
            {
                // 申告バージョン年度と実施年度が異なるが、正しいバージョンモジュールを選択していない場合
                var warekiNendoString = Library.Environment.ToWarekiNendoString(new DateTime(decimal.ToInt32(loadModel.年度.Value), 1, 1), false, true);
                string msg = String.Format(Shotoku.Contract.Properties.Resources.MSG_9003, warekiNendoString);
                MessageBox.Show(this, msg, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!_presenter.PreETaxFunctionCheck())
            {
                return;
            }
            if (NotifyETaxKakidashiDialog != null)
            {
                //e-taxの処理を開始する +++++
                NotifyETaxEventArgs e = new NotifyETaxEventArgs();
                NotifyETaxKakidashiDialog(this, e);
                if (e.IsFailed)
                {
                    if (e.FailureReson == ETaxFailureReason.ModalDialogIsOpen)
                    {
                        string msg = Shotoku.Contract.Properties.Resources.MSG_9002;
                        MessageBox.Show(this, msg, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                //e-taxの処理を終了する +++++
            }
            log.Debug("exit");
        }

        /// <summary>
        /// e-taxモジュール起動処理<para/>
        /// 事前条件の判定を行い、
        /// 事前条件を満たしているならば起動処理を行う
        /// </summary>
        public void FireETaxModuleStart()
        {
            log.Debug("enter");

            if (!_presenter.PreETaxFunctionCheck())
            {
                return;
            }
            if (NotifyETaxModuleStartDialog != null)
            {
                //e-taxの処理を開始する +++++
                NotifyETaxEventArgs e = new NotifyETaxEventArgs();
                NotifyETaxModuleStartDialog(this, e);
                if (e.IsFailed)
                {
                    if (e.FailureReson == ETaxFailureReason.ModalDialogIsOpen)
                    {
                        string msg = Shotoku.Contract.Properties.Resources.MSG_9002;
                        MessageBox.Show(this, msg, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                //e-taxの処理を終了する +++++
            }
            log.Debug("exit");
        }

        /// <summary>
        /// ナビゲーションウィンドウモード変更イベントの発行に伴い動く処理群
        /// (1)ナビゲーションウィンドウの幅の設定
        /// (2)ナビゲーションウィンドウの有無の設定
        /// </summary>
        /// <param name="arg"> ナビゲーションウィンドウのモードを設定する</param>
        private void NaviViewModeChangedEventHandler(NaviViewModeChangedEventArg arg)
        {
            if (!UseNavi) return;

            _currentNaviViewModeChangedEventArg = arg;

            SlideOut(); //スライドアウトする

            // アニメーションUIを使用しているかどうか
            if ((bool)AppResourceHelper.Get("UseEffect") && arg.DoesAnimation &&
                (this.Frame.ColumnDefinitions[0].ActualWidth != arg.NaviWidth))
            {
                DoAnimationNaviWidth(arg);
            }
            else
            {
                //ナビゲーションウィンドウモード変更イベントで
                //イベント発行者から設定された、ナビゲーションウィンドウの幅を反映する
                this.Frame.ColumnDefinitions[0].Width = new GridLength(arg.NaviWidth);
                this.Frame.ColumnDefinitions[0].MaxWidth = arg.NaviMaxWidth;
                this.Frame.ColumnDefinitions[0].MinWidth = arg.NaviMinWidth;
            }

            this.ScrollToLeftEndReportView(); //帳票ビュー上で左端に戻る
        }

        private void LeftView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //  横幅が変わっていない時は、なにもしない
            if (!e.WidthChanged)
            {
                return;
            }

            // ナビゲーションの横幅が 350 以下の時だけステータスバーを有効にする
            if (this.Frame.ColumnDefinitions[0].ActualWidth <= (350))
            {
                this.StatusBar.IsEnabled = true;
            }
            else
            {
                this.StatusBar.IsEnabled = false;
            }

        }

        /// <summary>
        /// ナビゲーションウィンドウの幅のアニメーション
        /// </summary>
        /// <param name="arg">ナビゲーションウィンドウのモード</param>
        private void DoAnimationNaviWidth(NaviViewModeChangedEventArg arg)
        {
            // アニメーションを開始する
            GridLengthAnimation animationNaviWidth = new GridLengthAnimation();
            animationNaviWidth.From = new GridLength(this.Frame.ColumnDefinitions[0].ActualWidth);
            animationNaviWidth.To = new GridLength(arg.NaviWidth);
            animationNaviWidth.Duration = new Duration(
                TimeSpan.FromSeconds(0.3));
            animationNaviWidth.FillBehavior = FillBehavior.Stop;

            //後からMaxWidthを変更したほうが、Duration/テンポ良く見える

            if (this.Frame.ColumnDefinitions[0].MaxWidth < animationNaviWidth.To.Value)
            {
                this.Frame.ColumnDefinitions[0].MaxWidth = arg.NaviMaxWidth;
            }

            Storyboard.SetTargetProperty(animationNaviWidth, new PropertyPath("Width"));
            Storyboard _animationNavigationStoryBoard = new Storyboard();
            _animationNavigationStoryBoard.Completed += arg.NaviAnimationCompleted;
            _animationNavigationStoryBoard.Completed += storyboard_Completed;
            _animationNavigationStoryBoard.Children.Add(animationNaviWidth);
            _ea.GetEvent<NaviAnimationEvent>().Publish(true);
            //アニメーション終了後の幅を設定
            this.Frame.ColumnDefinitions[0].Width = new GridLength(arg.NaviWidth);
            //アニメーション開始
            this.Frame.ColumnDefinitions[0].BeginStoryboard(_animationNavigationStoryBoard);
        }

        private void storyboard_Completed(object sender, EventArgs e)
        {
            this.Frame.ColumnDefinitions[0].MaxWidth = _currentNaviViewModeChangedEventArg.NaviMaxWidth;
            this.Frame.ColumnDefinitions[0].MinWidth = _currentNaviViewModeChangedEventArg.NaviMinWidth;
            _ea.GetEvent<NaviAnimationEvent>().Publish(false); //アニメーション終了を通知
        }

        /// <summary>
        /// 帳票ビュー左端に移動する
        /// </summary>
        private void ScrollToLeftEndReportView()
        {
            IEnumerable<ScrollViewer> scrollviewers = VisualUtility.FindVisualChilds<ScrollViewer>(this.RightView);
            foreach (ScrollViewer scrollviewer in scrollviewers)
            {
                if (scrollviewer != null)
                {
                    scrollviewer.ScrollToLeftEnd();
                }
            }
        }

        void Shell_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ロード区分")
            {
                var loadModules = _container.Resolve<IShellLoadModel>().ロード区分;
                EnableButton(loadModules, BOOT_MODULE.申告所得税_一般帳票, B_IppanButton);
                EnableButton(loadModules, BOOT_MODULE.申告所得税_農業帳票, B_NogyoButton);
                EnableButton(loadModules, BOOT_MODULE.申告所得税_不動産帳票, B_FudosanButton);
                EnableButton(loadModules, BOOT_MODULE.その他_一般帳票, W_IppanButton);
                EnableButton(loadModules, BOOT_MODULE.その他_不動産帳票, W_FudosanButton);
                EnableButton(loadModules, BOOT_MODULE.各種照会, KakuteiBButton);
            }
        }

        private void EnableButton(BOOT_MODULE loadModules, BOOT_MODULE target, Button button)
        {
            button.Visibility = ((loadModules & target) != 0) ?
                                Visibility.Visible : Visibility.Collapsed;

            this.FuhyoButton.Visibility = (loadModules & BOOT_MODULE.KAKUTEI_B) != 0 ?
                                Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        ///  リロード中かどうか
        /// </summary>
        public bool IsReloading { get; private set; }

        /// <summary>
        /// データリロード
        /// </summary>
        /// <exception cref="Shotoku.Contract.ServiceContract.DataAccessImpossibleException">
        /// データリロード中に例外
        /// </exception>
        /// <exception cref="ArgumentException">
        /// データリロード中に例外
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// データリロード中に例外
        /// </exception>
        /// <exception cref="System.Xml.Serialization.InvalidResourceDataFormatException">
        /// データリロード中に例外
        /// </exception>
        public void Reload()
        {
            log.Debug("enter");
            if (IsReloading)
            {
                throw new Shotoku.Contract.ServiceContract.DataAccessImpossibleException();
            }
            IsReloading = true;

            try
            {
                // 開いていた画面の親子ビューのモデル情報を再ロードする
                _presenter.Reload();

                // Mainビューの更新
                _presenter.InitMainViews(this.MainView);

                // Window構造設定をメインビューへ復元
                ShellConfigManager.Instance.RestoreWindowLayout(this);

                AppResourceHelper.Register("UseNavi", UseNavi);

                // liveViewの再ロードの前には、必ずこれを呼ぶようにすること
                _dataReloadedEvent.Publish("");

                // サイドリストを表示する　デフォルト
                this.SideViewCommand.Execute(UseNavi ? "Shell ToggleView True" : "Shell ToggleView False");

                // 画面更新
                _presenter.UpdateData();


                this.Dispatcher.BeginInvoke((Action)(
                        () =>
                        {
                            #region ModalDialogがTaskbarにプレビューが表示されるバグの対策
                            if (this.Visibility != Visibility.Visible)
                            {
                                HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
                                if (hwndSource != null)
                                {
                                    Win32.ShowWindow(hwndSource.Handle, Win32.ShowWindowCommand.Hide);
                                }
                            }
                            #endregion
                        }), DispatcherPriority.ContextIdle);
            }
            finally
            {
                IsReloading = false;
                log.Debug("false");
            }
        }

        /// <summary>
        /// 画面と連動して変わる部分
        /// ・フロントビュー（メインビューのタブを連動した画面に切り替え）
        ///</summary>
        public bool SetFrontView(BOOT_MODULE view)
        {
            // 画面切替検証のためにスライディングボードをスライドアウト
            if (!SlideOut())
            {
                return false;
            }

            var isNotCreatedBootstrapModelBefore = false;
            if (_bootstrapModel == null)
            {
                // ロード区分変更通知の取得を開始
                _bootstrapModel = _container.Resolve<IShellLoadModel>();
                _bootstrapModel.PropertyChanged += new PropertyChangedEventHandler(Shell_PropertyChanged);
                isNotCreatedBootstrapModelBefore = true;
            }

            _bootstrapModel.Update();

            _presenter.SetFrontView(view.ToViewName(), MainViewChangedReason.KaikeiOperation);

            if (isNotCreatedBootstrapModelBefore == false)
            {
                _presenter.SetNaviView("NaviLauncher");
            }

            return true;
        }

        #region UseNavi
        /// <summary>
        /// UseNavi依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty UseNaviProperty =
            DependencyProperty.Register("UseNavi", typeof(bool), typeof(Shell),
                new UIPropertyMetadata(true, UseNaviPropertyChanged));

        /// <summary>
        /// ナビの表示設定
        /// </summary>
        public bool UseNavi
        {
            get { return (bool)GetValue(UseNaviProperty); }
            set
            {
                SetValue(UseNaviProperty, value);
            }
        }

        /// <summary>
        /// UseNaviの値の変更時に呼ばれる
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void UseNaviPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var shell = d as Shell;
            if (shell != null)
            {
                if ((e.OldValue != e.NewValue) &&
                    shell.IsReloading == false)
                {
                    ShellConfigManager.Instance.StoreWindowLayout(shell);
                }
            }
        }
        #endregion

        public Window Window
        {
            get { return this; }
        }

        /// <summary>
        /// Shellを表示する
        /// </summary>
        public void ShowView()
        {
            _presenter.ForceUpdateData();

            if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                Show();
                this.WindowState = System.Windows.WindowState.Normal;
            }
            else
            {
                this.Visibility = System.Windows.Visibility.Visible;
            }

            var hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            if (hwndSource != null && Win32.IsIconic(hwndSource.Handle))
            {
                Win32.ShowWindow(hwndSource.Handle, Win32.ShowWindowCommand.Restore);
            }
        }

        /// <summary>
        /// 閉じてよいかどうか
        /// </summary>
        /// <param name="supressQuery"></param>
        /// <returns></returns>
        public bool CanClose(bool supressQuery)
        {
            log.DebugFormat("supressQuery={0}", supressQuery);

            return true;
        }

        /// <summary>
        /// システム終了
        /// </summary>
        public void ForceClose()
        {
            try
            {
                FocusSelf();
                _presenter.SaveData();
                // 表示要素を削除
                foreach (var w in Application.Current.Windows)
                {
                    if (w != this)
                    {
                        (w as Window).Close();
                    }
                }

                // ここで残っているダイアログがあれば close機能を呼ぶ。
                DialogWindowCloser.CloseAll();

                // 開いた画面を閉じてからコンテンツを表示する
                // 開いた画面が閉じないでスライドインする画面がある
                if (this.SlidingBoard.IsOpened)
                {
                    this.SlidingBoard.SlideOut(true);
                }

                // 印刷出力中なら「差込印刷(仮)」BOなどが閉じて、
                // 前の画面に戻る処理
                if (this._presenter.IsPrintView())
                {
                    _presenter.ReturnPreviousView(String.Empty);
                }

                WindowState = System.Windows.WindowState.Minimized;
                Visibility = System.Windows.Visibility.Hidden;

                this.Dispatcher.BeginInvoke((Action)(
                        () =>
                        {
                            #region ModalDialogがTaskbarにプレビューが表示されるバグの対策
                            if (this.Visibility != Visibility.Visible)
                            {
                                HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
                                if (hwndSource != null)
                                {
                                    Win32.ShowWindow(hwndSource.Handle, Win32.ShowWindowCommand.Hide);
                                }
                            }
                            #endregion
                        }), DispatcherPriority.ContextIdle);

                RegistNotifyShowGuide();
            }
            catch (System.InvalidOperationException)
            {
                log.DebugFormat("calling Dispatcher.BeginInvoke(Close)");
                Dispatcher.BeginInvoke((Action)(
                    () =>
                    {
                        try
                        {
                            this.Close();
                        }
                        catch (System.InvalidOperationException)
                        {
                        }

                    }),
                DispatcherPriority.Input);
                log.DebugFormat("called Dispatcher.BeginInvoke(Close)");
            }
        }

        public void CloseView()
        {
            this.Close();
        }

        /// <summary>
        /// 減価償却明細簿出力後、画面を閉じた後に、原価償却資産一覧画面に移動するためのイベントを発行する。
        /// </summary>
        public void OnNotifyGenkaShokyakuListScreen()
        {
            log.Debug("enter");
            if (NotifyGenkaShokyakuListScreen != null)
            {
                NotifyGenkaShokyakuListScreen(this, null);
            }
            log.Debug("exit");
        }

        /// <summary>
        /// e-tax起動処理を呼ぶメソッド
        /// </summary>
        public void OnNotifyETaxKakidashiDialog()
        {
            log.Debug("enter");
            if (NotifyETaxKakidashiDialog != null)
            {
                NotifyETaxKakidashiDialog(this, null);
            }
            log.Debug("exit");
        }

        /// <summary>
        /// e-taxモジュール起動処理を呼ぶメソッド
        /// </summary>
        public void OnNotifyETaxModuleStartDialog()
        {
            log.Debug("enter");
            if (NotifyETaxModuleStartDialog != null)
            {
                NotifyETaxModuleStartDialog(this, null);
            }
            log.Debug("exit");
        }

        #region メッセージ表示
        /// <summary>
        /// メッセージボタンが押下可能かどうか
        /// </summary>
        public bool IsEnableNotifyMessage
        {
            get
            {
                return this.osButtonE.IsEnabled || this.osButtonI.IsEnabled || this.osButtonW.IsEnabled;
            }
        }

        private void OshiraseButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _presenter.ToggleNotifyMessage.RaiseCanExecuteChanged();
        }
        #endregion

        private void Window_Activated(object sender, EventArgs e)
        {
            log.Debug("enter");

            if (this.IsEnabled == true)
            {
                _presenter.UpdateData();
            }

            log.Debug("exit");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                log.Debug("enter");

                if (!CanClose(false))
                {
                    // キャンセル処理をすると、アプリケーションが終了しない
                    e.Cancel = true;
                }
                else
                {
                    _container.RegisterInstance(typeof(bool), "InCloseProcess", true);
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                log.Debug("enter");
                if ((Application.Current as Main.Service.App).IsFatalErr == false)
                {
                    ShellConfigManager.Instance.StoreWindowLayout(this);

                    Application.Current.Shutdown(0);
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }

        #region rate
        /// <summary>
        /// 拡大率セレクタ<para/>
        /// 拡大率セレクタのスライダーの位置をセットする
        /// </summary>
        /// <param name="rate"></param>
        public void SetZoomRate(Double rate)
        {
            this.zoomSlider.Value = rate;
        }

        /// <summary>
        /// 拡大率セレクタ<para/>
        /// 拡大率セレクタのスライダーのvalueに加算する
        /// </summary>
        /// <param name="value"></param>
        public void AddZoomRate(Double value)
        {
            this.zoomSlider.Value += value;
        }

        /// <summary>
        /// 拡大率セレクタイベントの発行<para/>
        /// 拡大率を再調整する（画面再呼び出し時など）際に、
        /// SetZoomRateイベントでスライダーのValueに値をセットした後
        /// この処理を呼ぶことで、拡大率セレクタ値に基づくズームイベントを発行する
        /// </summary>
        public void AdjustZoomRate()
        {
            if (_zoomEvent != null)
            {
                var palam = new ZoomEventPalam()
                            {
                                Value = this.zoomSlider.Value,
                                IsPrint = false
                            };
                _zoomEvent.Publish(palam);
            }
        }

        #endregion

        /// <summary>
        /// ホイールでズームした時の処理
        /// </summary>
        /// <param name="delta"></param>
        private void WheelZoomEventHandler(int delta)
        {
            if (delta > 0)
            {
                if (this.zoomSlider.Value < 500d)
                {
                    if (this.zoomSlider.Value > 490d)
                    {
                        this.zoomSlider.Value = 500d;
                    }
                    else
                    {
                        this.zoomSlider.Value += 10d;
                    }
                }
            }
            else if (delta < 0)
            {
                if (this.zoomSlider.Value > 50d)
                {
                    if (this.zoomSlider.Value < 60d)
                    {
                        this.zoomSlider.Value = 50d;
                    }
                    else
                    {
                        this.zoomSlider.Value -= 10d;
                    }
                }
            }
        }

        #region ToolBar
        /// <summary>
        /// 会計へボタン押下
        /// </summary>
        /// <param name="sender">ユーザーインターフェイス</param>
        /// <param name="e">ルーティッドイベント</param>
        private void OnReturnToKaikei(object sender, RoutedEventArgs e)
        {
            if (this.ShowOwner != null)
            {
                ShowOwner(this, null);
            }
        }
        #endregion

        #region お知らせ

        /// <summary>
        /// お知らせ表示
        /// </summary>
        /// <param name="level">お知らせの種類（メッセージのクラス）</param>
        public void ShowMessage(お知らせ項目.Level level)
        {
            OshiraseBox osBox = GetOsBox(level);
            if (osBox != null && osBox.Count > 0)
            {
                if (osBox.Visibility == Visibility.Visible)
                {
                    CloseOshiraseGrid();
                    osBox.Visibility = Visibility.Hidden;
#if DEBUG
                    System.Diagnostics.Debug.WriteLine(level + "を非表示にしました");
#endif
                }
                else
                {
                    osBoxE.Visibility = Visibility.Hidden;
                    osBoxW.Visibility = Visibility.Hidden;
                    osBoxI.Visibility = Visibility.Hidden;
                    OpenOshiraseGrid();
                    osBox.Visibility = Visibility.Visible;
#if DEBUG
                    System.Diagnostics.Debug.WriteLine("----------");
                    System.Diagnostics.Debug.WriteLine(level + "にフォーカスを移動させました");
#endif
                    foreach (var item in osBox.osBox.Children)
                    {
                        if (level == お知らせ項目.Level.Error || level == お知らせ項目.Level.Warn)
                        {
                            var oitem = item as Obtato.Kaikei.Shotoku.Library.UserCtrls.OshiraseItem;
                            var args = new NotifyOperationLogEventArg();
                            args.Type = (level == お知らせ項目.Level.Error) ? (int)OperationLogType.MessageA : (int)OperationLogType.MessageB;
                            args.Id = int.Parse(oitem.NotifyMessage.Substring(0, 4).Trim(new char[] { 'A', 'B', 'C' }));
                            this.NotifyOperationLog(this, args);
                        }
                    }
                }
            }
            else
            {
                CloseOshiraseGrid();
                osBoxE.Visibility = Visibility.Hidden;
                osBoxW.Visibility = Visibility.Hidden;
                osBoxI.Visibility = Visibility.Hidden;
#if DEBUG
                System.Diagnostics.Debug.WriteLine("----------");
                System.Diagnostics.Debug.WriteLine(level + "は表示するメッセージがありません。");
#endif
            }
            _presenter.UpdateCommands();
            UpdateControls(!IsOpenMessage());
        }

        private void OpenOshiraseGrid()
        {
            if (this.SlidingBoard.IsVisible)
            {
                return;
            }
            else
            {
                _osInputElement = FocusManager.GetFocusedElement(this);
                this.osGrid.Visibility = Visibility.Visible;
                this.osGrid.Focusable = true;
                this.osGrid.Focus();
            }
        }

        private void CloseOshiraseGrid()
        {
            this.osGrid.Visibility = Visibility.Collapsed;
            this.osGrid.Focusable = false;
            if (_osInputElement != null)
            {
                try
                {
                    FocusManager.SetFocusedElement(this, _osInputElement);
                }
                catch (System.NullReferenceException)
                {
                }
                _osInputElement = null;
            }
        }

        /// <summary>
        /// 各種メッセージをすべて無効化する
        /// </summary>
        public void DisableMessage()
        {
            this.ShowMessage(お知らせ項目.Level.None);
            this.osButtonE.IsEnabled = false;
            this.osButtonW.IsEnabled = false;
            this.osButtonI.IsEnabled = false;
        }

        /// <summary>
        /// 各種メッセージを有効化する
        /// </summary>
        public void EnableMessage()
        {
            bool open = IsOpenMessage();
            ShowMessage(お知らせ項目.Level.None);

            this.osButtonE.IsEnabled = osBoxE.Count > 0;
            this.osButtonW.IsEnabled = osBoxW.Count > 0;
            this.osButtonI.IsEnabled = osBoxI.Count > 0;

            this.VisualizeMessage(open);
        }

        private void osGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _presenter.ToggleMessage(お知らせ項目.Level.None);
        }

        private void osGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    _presenter.ToggleMessage(お知らせ項目.Level.None);
                    e.Handled = true;
                    break;
                case Key.Tab:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 画面に表示させるお知らせ
        /// </summary>
        /// <param name="messages">表示対象のお知らせ群</param>
        /// <param name="state">　お知らせを表示対象とみなすかどうか　</param>
        public void MakeOshiraseBox(Dictionary<お知らせメッセージID, お知らせ項目> messages, ShowInfoState state)
        {
            osBoxE.ClearMessage();
            osBoxW.ClearMessage();
            osBoxI.ClearMessage();

            foreach (var key in messages.Keys.OrderBy(keys => keys))
            {
                OshiraseBox osBox = GetOsBox(messages[key].種別);
                if (osBox != null)
                {
                    osBox.AppendMessage(key.ToString() + "：" + messages[key].内容, (int)messages[key].ヘルプID, messages[key].発生場所, _ea);
                }
            }

            this.osButtonE.IsEnabled = osBoxE.Count > 0;
            this.osButtonW.IsEnabled = osBoxW.Count > 0;
            this.osButtonI.IsEnabled = osBoxI.Count > 0;

            switch (state)
            {
                case ShowInfoState.Open:
                    {
                        bool open = IsOpenMessage();
                        ShowMessage(お知らせ項目.Level.None);
                        VisualizeMessage(open);
                    }
                    break;

                case ShowInfoState.Close:
                    ShowMessage(お知らせ項目.Level.None);
                    break;

                case ShowInfoState.StayOn:
                    if (osButtonE.IsEnabled == false && osBoxE.Visibility == Visibility.Visible)
                    {
                        osBoxE.Visibility = Visibility.Hidden;
                    }
                    if (osButtonW.IsEnabled == false && osBoxW.Visibility == Visibility.Visible)
                    {
                        osBoxW.Visibility = Visibility.Hidden;
                    }
                    if (osButtonI.IsEnabled == false && osBoxI.Visibility == Visibility.Visible)
                    {
                        osBoxI.Visibility = Visibility.Hidden;
                    }
                    break;
            }
        }

        /// <summary>
        /// 通常の表示関数と同じことをするが、お知らせが閉じていた場合は優先度の高いお知らせを表示する。
        /// </summary>
        public void ShowPrioritizedMessage()
        {
            bool open = IsOpenMessage();
            ShowMessage(お知らせ項目.Level.None);

            if (open == false)
            {
                VisualizeMessage(open);
            }
        }

        /// <summary>
        /// お知らせを表示しているかどうか
        /// </summary>
        /// <returns>表示しているならtrue　反対はfalse</returns>
        public bool IsOpenMessage()
        {
            return osBoxE.Visibility == Visibility.Visible ||
                   osBoxW.Visibility == Visibility.Visible ||
                   osBoxI.Visibility == Visibility.Visible;
        }
        public bool IsEnableMessage()
        {
            return (osBoxE.Count > 0) ||
                   (osBoxW.Count > 0) ||
                   (osBoxI.Count > 0);
        }

        private void VisualizeMessage(bool isOpen)
        {
            if (this.IsEnableMessage())
            {
                OpenOshiraseGrid();

                if (this.osBoxE.Count > 0)
                {
                    this.osBoxE.Visibility = Visibility.Visible;
                    if (!isOpen)
                    {
                        foreach (var item in osBoxE.osBox.Children)
                        {
                            var oitem = item as Obtato.Kaikei.Shotoku.Library.UserCtrls.OshiraseItem;
                            var args = new NotifyOperationLogEventArg();
                            args.Type = (int)OperationLogType.MessageA;
                            args.Id = int.Parse(oitem.NotifyMessage.Substring(0, 4).Trim(new char[] { 'A', 'B', 'C' }));
                            this.NotifyOperationLog(this, args);
                        }
                    }
                }
                else if (this.osBoxW.Count > 0)
                {
                    this.osBoxW.Visibility = Visibility.Visible;
                    if (!isOpen)
                    {
                        foreach (var item in osBoxW.osBox.Children)
                        {
                            var oitem = item as Obtato.Kaikei.Shotoku.Library.UserCtrls.OshiraseItem;
                            var args = new NotifyOperationLogEventArg();
                            args.Type = (int)OperationLogType.MessageB;
                            args.Id = int.Parse(oitem.NotifyMessage.Substring(0, 4).Trim(new char[] { 'A', 'B', 'C' }));
                            this.NotifyOperationLog(this, args);
                        }
                    }
                }
                else if (this.osBoxI.Count > 0)
                {
                    this.osBoxI.Visibility = Visibility.Visible;
                }
                _presenter.UpdateCommands();

                UpdateControls(!IsOpenMessage());
            }
        }

        private OshiraseBox GetOsBox(お知らせ項目.Level level)
        {
            switch (level)
            {
                case お知らせ項目.Level.Error: return this.osBoxE;
                case お知らせ項目.Level.Warn: return this.osBoxW;
                case お知らせ項目.Level.Info: return this.osBoxI;
                default: return null;
            }
        }
        #endregion

        #region ボタンコマンド関連
        /// <summary>
        /// プリンタがあるかどうかを確認する
        /// </summary>
        /// <returns></returns>
        public bool CheckPrinter()
        {
            foreach (var writer in IWriterUtil.GetAllWriters())
            {
                return true;
            }

            MessageBox.Show(this, Shotoku.Contract.Properties.Resources.MSG_0605,
                                this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        // 印刷前の帳票エラー確認
        // ・帳票エラーが発生している場合は、印刷処理を続行できない旨とエラー内容を表示する
        // ・入力漏れ等のメッセージがある場合は、続行するかどうかを確認する
        public bool ShowPrintErrorMessage(BOOT_MODULE selectView, ref Action breakTidy, 青色申告特別控除エラー aoiroError)
        {
            var oshiraseList = _container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>();
            var printerr = (I帳票エラー情報)_container.Resolve(typeof(I帳票エラー情報));
            var scope = selectView.Convert帳票区分();

            // 帳票エラーの収集先になる。
            printerr.出力フィルター = scope;

            if ((お知らせ項目.IsErrMessageAvailable(oshiraseList, scope)))
            {
                breakTidy();
                breakTidy = () => { };

                var message = Shotoku.Contract.Properties.Resources.MSG_0604 + printerr.印刷エラーメッセージ;

                MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);

                ShowPrioritizedMessage(); // エラーメッセージを表示させる。
                return false;
            }

            // 警告・情報メッセージがあるかどうか
            var hasDeclarationProperness = false;
            if (お知らせ項目.IsWarnMessageAvailable(oshiraseList, scope) ||
                 お知らせ項目.IsInfoMessageAvailable(oshiraseList, scope))
            {
                hasDeclarationProperness = true;
            }

            // 青色申告特別控除のエラーもメッセージもない場合はそのまま印刷する
            if (aoiroError == 青色申告特別控除エラー.エラーなし &&
                 hasDeclarationProperness == false)
            {
                return true;
            }

            // 青色申告特別控除のエラーがなく、申告確認画面に記載のないメッセージしかない場合はそのまま印刷する
            if (aoiroError == 青色申告特別控除エラー.エラーなし)
            {
                 Func<Dictionary<お知らせメッセージID, お知らせ項目>, bool> existsErrNotListedInShinkokuKakunin = list =>
                {
                    foreach (var key in list.Keys)
                    {
                        if (お知らせメッセージID.None != key)
                            return true;
                    }
                    return false;
                };

                if (!existsErrNotListedInShinkokuKakunin(oshiraseList))
                {
                    return true;
                }
            }

            var message1 = Shotoku.Contract.Properties.Resources.MSG_0601;
            switch (aoiroError)
            {
                case 青色申告特別控除エラー.控除額65万円設定:
                    message1 += Shotoku.Contract.Properties.Resources.MSG_0606;
                    break;
                case 青色申告特別控除エラー.控除額55万円設定:
                    message1 += Shotoku.Contract.Properties.Resources.MSG_0607;
                    break;
                case 青色申告特別控除エラー.控除額55万円設定で区分がすべて1:
                    message1 += Shotoku.Contract.Properties.Resources.MSG_0608;
                    break;
            }

            if (hasDeclarationProperness)
            {
                message1 += printerr.印刷エラーメッセージ;
            }

            message1 += Shotoku.Contract.Properties.Resources.MSG_0603;

            breakTidy();
            breakTidy = () => { };

            if (MessageBox.Show(this, message1, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return false;
            }

            return true;
        }

        public bool ShowETaxErrorMessage(BOOT_MODULE printView, ref Action breakTidy, 青色申告特別控除エラー aoiroError)
        {
            var oshiraseList = _container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>();
            var printerr = (I帳票エラー情報)_container.Resolve(typeof(I帳票エラー情報));
            var scope = printView.Convert帳票区分();

            // e-Taxエラーの収集先になる。
            printerr.出力フィルター = BOOT_MODULE.なし;
            foreach (var item in oshiraseList.Where(x => x.Value.種別 == お知らせ項目.Level.Error))
            {
                printerr.出力フィルター |= item.Value.対象画面;
            }

            if (printerr.出力フィルター != BOOT_MODULE.なし)
            {
                breakTidy();
                breakTidy = () => { };

                var message = Shotoku.Contract.Properties.Resources.MSG_0704 + printerr.印刷エラーメッセージ;

                MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);

                ShowPrioritizedMessage(); // エラーメッセージを表示させる。
                return false;
            }

            var hasDeclarationProperness = false;

            if (printView != BOOT_MODULE.なし)
            {
                // 分析するスコープは、それ以外になる。
                printerr.出力フィルター = BOOT_MODULE.全て ^ scope;
                hasDeclarationProperness = oshiraseList.Where(x => (x.Value.種別 != お知らせ項目.Level.Error && ((x.Value.対象画面 ^ scope) != BOOT_MODULE.なし))).Count() > 0;
            }
            else
            {
                printerr.出力フィルター = BOOT_MODULE.全て;
                hasDeclarationProperness = お知らせ項目.IsWarnMessageAvailable(oshiraseList) ||
                                          お知らせ項目.IsInfoMessageAvailable(oshiraseList);
            }

            // 青色申告特別控除のエラーもメッセージもない場合はそのまま続行する
            if (aoiroError == 青色申告特別控除エラー.エラーなし &&
                 hasDeclarationProperness == false)
            {
                return true;
            }

            var message1 = Shotoku.Contract.Properties.Resources.MSG_0601;
            switch (aoiroError)
            {
                case 青色申告特別控除エラー.控除額55万円設定:
                case 青色申告特別控除エラー.控除額55万円設定で区分がすべて1:
                    message1 += Shotoku.Contract.Properties.Resources.MSG_0705;
                    break;
            }

            if (hasDeclarationProperness)
            {
                message1 += printerr.印刷エラーメッセージ;
            }

            message1 += Shotoku.Contract.Properties.Resources.MSG_0703;

            breakTidy();
            breakTidy = () => { };

            if (MessageBox.Show(this, message1, this.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return false;
            }

            return true;
        }

        public void UpdateControls(bool bEnable)
        {
            this.zoomBtn.IsEnabled = bEnable;
            this.fitHeightBtn.IsEnabled = bEnable;
            this.fitWidthBtn.IsEnabled = bEnable;
            this.zoomSlider.IsEnabled = bEnable;
        }
        #endregion

        #region ShosaiButton Click Event

        /// <summary>
        /// 詳細表示画面<para/>
        /// 詳細表示画面を開く
        /// </summary>
        /// <param name="elsement">詳細表示画面を閉じた時にフォーカスを戻す要素</param>
        public void ShosaiOpen(IInputElement elsement)
        {
            if (this.SlidingBoard.IsVisible)
            {
                return;
            }
            if (this.sosGrid.Visibility == Visibility.Collapsed)
            {
                _sosinputElement = elsement;
                this.sosGrid.Width = this.LeftView.ActualWidth + this.MainViewSplitter.ActualWidth + 5;
                this.sosGrid.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                this.sosGrid.Visibility = Visibility.Visible;
                this.sosGrid.Focusable = true;
                this.sosGrid.Focus();
                this.UpdateControls(false);
            }
        }

        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseShosaiMessage();
        }

        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Tab:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Left:
                    e.Handled = true;
                    break;
                case Key.Escape:
                    CloseShosaiMessage();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 詳細表示画面からの退出<para/>
        /// 詳細表示画面を閉じる
        /// </summary>
        public void CloseShosaiMessage()
        {
            if (this.sosGrid.Visibility == Visibility.Visible)
            {
                this.sosGrid.Visibility = Visibility.Collapsed;
                this.sosGrid.Focusable = false;
                if (_sosinputElement != null)
                {
                    FocusManager.SetFocusedElement(this, _sosinputElement);
                    _sosinputElement = null;
                }
                this.UpdateControls(true);
                _presenter.PublishShosaiClose();
            }
        }
        #endregion

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                log.Debug("enter");
                base.OnClosing(e);
            }
            finally
            {
                log.Debug("exit");
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                log.Debug("enter");
                base.OnClosed(e);
            }
            finally
            {
                log.Debug("exit");
            }
        }

        #region メニュー等のサブメニューが開いたら情報パネルは閉じる
        private void menuItem_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            MenuItem item = e.Source as MenuItem;
            if (item.Name != menuItem.Name) return;

            _ea.GetEvent<CloseContentBordEvent>().Publish("");
            this.menuItem.Focusable = true;
            this.menuItem.Focus();
            this.FloatingSBTip.IsOpen = false;
        }

        private void menuItem_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            MenuItem item = e.Source as MenuItem;
            if (item.Name != menuItem.Name) return;

            this.menuItem.Focusable = false;
        }

        private void menu申告付表等_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            _ea.GetEvent<CloseContentBordEvent>().Publish("");
            this.FloatingSBTip.IsOpen = false;
        }
        #endregion

        #region IME制御

        private void Menu_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InputMethod.Current.ImeState = InputMethodState.Off;
        }

        #endregion

        #region チュートリアル未実装メニューの制御
        /// <summary>
        /// チュートリアル未実装メニューの制御
        /// </summary>
        private void ChangeIsEnabledMenuItem()
        {
        }
        #endregion

        /// <summary>
        /// スライドボード開状態通知
        /// </summary>
        public event EventHandler BoardOpened;

        /// <summary>
        /// スライドボード閉状態通知
        /// </summary>
        public event EventHandler BoardClosed;

        #region スライドイン/スライドアウト

        /// <summary>
        /// スライドイン
        /// </summary>
        /// <param name="design">表示するコンテンツ</param>
        public void SlideIn(SurfaceDesign design)
        {

            UpdateEnabledControlsByBoardStatus(true);
            this.SlidingBoard.SlideIn(design); //スライドさせて
            _presenter.UpdateCommands();
        }  
        
        /// <summary>
        /// スライドアウト
        /// </summary>
        /// <returns>結果（成功時はtrue）</returns>
        public bool SlideOut()
        {
            if (this.SlidingBoard.IsOpened == false) return true;

            var suppressDlg = false;
            try
            {
                if (this._suppresser == null)
                {
                    this._suppresser = new ProgressDialog.SetupProgressDialog.Suppresser();
                    suppressDlg = true;
                }

                var result = this.SlidingBoard.SlideOut(false); //スライドさせて

                return result;
            }
            finally
            {
                if (suppressDlg)
                {
                    this._suppresser.Dispose();
                    this._suppresser = null;
                }
            }   
        }        
        #endregion

        /// <summary>
        /// 表示する情報領域上部からのマージン量を取得する
        /// </summary>
        public double TopMargin
        {
            get { return this.GetTopMargin(); }
        }

        /// <summary>
        /// 表示中のタブのコンテンツ領域より上の高さを返却する
        /// </summary>
        /// <returns></returns>
        private double GetTopMargin()
        {
            var controls = VisualUtility.FindLogicalChilds<TabControl>(this.RightView).Where(p => p.IsVisible);
            if (controls == null || controls.Count() == 0) return 0;

            var tabControl = controls.First();
            FrameworkElement header = tabControl.Template.FindName("PART_SelectedContentHost", tabControl) as FrameworkElement;

            if (header == null) return 0;

            return this.RightView.ActualHeight - (header.ActualHeight + header.Margin.Top + header.Margin.Bottom);
        }

        /// <summary>
        /// 情報領域が開いているかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsOpenedBoard()
        {
            return this.SlidingBoard.IsVisible;
        }
        
        #region Eventメソッド
        /// <summary>
        /// SlidingBoardCloseEventのハンドラ
        /// </summary>
        /// <param name="dummy"></param>
        private void SlidingBoardCloseEventHandler(string dummy)
        {
            UpdateEnabledControlsByBoardStatus(false);
            _presenter.UpdateCommands();
        }
        #endregion
        
        /// <summary>
        /// スライドイン/スライドアウトに合わせて、操作可能制御母体の値を更新する
        /// </summary>
        /// <param name="isOpened"></param>
        private void UpdateEnabledControlsByBoardStatus(bool isOpened)
        {
            var isEnabled = !isOpened;
            this.StatusBar.IsEnabled = isEnabled;
            if (this.IsOpenMessage())
            {
                this.ShowMessage(お知らせ項目.Level.None);
            }
            else
            {
                this.UpdateControls(isEnabled);
            }
            if (this.sosGrid.IsVisible)
            {
                this.CloseShosaiMessage();
            }
            this.sosGrid.IsEnabled = isEnabled;
            this.menuSettei.IsEnabled = isEnabled;
            this.menuNavi.IsEnabled = isEnabled;         
        }

        /// <summary>
        /// メインウィンドウ上でマウスの左ボタンが押下された時に呼ばれる
        /// （スライドしているコンテンツボードを元の位置に戻す処理を呼ぶ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.CloseContentBoard(sender, e);

            if (this.SlidingBoard.IsOpened == false) return;

            Point posMenuItem = e.GetPosition(menuItem);
            if (VisualTreeHelper.HitTest(menuItem, posMenuItem) != null) return;
            if (menuItem.IsSubmenuOpen) return;

            Point posFuhyoButton = e.GetPosition(this.FuhyoButton);
            if (VisualTreeHelper.HitTest(FuhyoButton, posFuhyoButton) != null) return;

            Point posReturnToKaikei = e.GetPosition(this.ReturnToKaikei);
            if (VisualTreeHelper.HitTest(ReturnToKaikei, posReturnToKaikei) != null) return;

            if (this.osGrid.IsVisible)
            {
                Point posOsGrid = e.GetPosition(this.osGrid);
                if (VisualTreeHelper.HitTest(osGrid, posOsGrid) != null) return;
            }

            if (this.sosGrid.IsVisible)
            {
                Point posSosGrid = e.GetPosition(this.sosGrid);
                if (VisualTreeHelper.HitTest(sosGrid, posSosGrid) != null) return;
            }

            Point posStatusBar = e.GetPosition(this.StatusBar);
            if (VisualTreeHelper.HitTest(StatusBar, posStatusBar) != null) return;

            Point posSlidingBoard = e.GetPosition(this.SlidingBoard);
            if (VisualTreeHelper.HitTest(SlidingBoard, posSlidingBoard) != null) return;

            var src = e.OriginalSource as FrameworkElement;
            if (src != null && !VisualUtility.IsVisualChildOf(src, this))
            {
                return;
            }
            Point posWindow = e.GetPosition(this);
            var rect = new Rect(new Size(this.ActualWidth, this.ActualHeight));

            if (!rect.Contains(posWindow))
            {
                return;
            }

            if (this.SlideOut() == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// メインウィンドウ上でキーボードが押下された時に呼ばれる
        /// （スライドしているコンテンツボードを元の位置に戻す処理を呼ぶ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((this.LeftView.IsKeyboardFocusWithin && ((e.Key == Key.Return) || (e.Key == Key.Space)))
                ||
                (this.MainViewSplitter.IsFocused && ((e.Key == Key.Left) || (e.Key == Key.Right))))
            {
                if (this.SlideOut() == false)
                {
                    e.Handled = true;
                } 
            }
        }

        /// <summary>
        /// メインウィンドウからカーソルが離れた時に
        /// 独自の吹き出しを非表示にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseLeave(object sender, MouseEventArgs e)
        {
            this.FloatingSBTip.IsOpen = false;
        }

        /// <summary>
        /// スライドボードが表示されていて、メインウィンドウ上にカーソルがある時に
        /// 独自の吹き出し表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.SlidingBoard.IsOpened)
            {
                this.FloatingSBTip.IsOpen = false;
                return;
            }

            var isOpen = false;
            var isHoveredSubmenu = false;
            Action<MenuItem> showIfCursorOnItem = (current) =>
                {
                    if (!current.IsSubmenuOpen) return;

                    FrameworkElement subMenu = current.Template.FindName("SubMenuBorder", current) as FrameworkElement;

                    Point posSubMenu = e.GetPosition(subMenu);

                    if (VisualTreeHelper.HitTest(subMenu, posSubMenu) != null)
                    {
                        isHoveredSubmenu = true;
                    }

                    foreach (var visual in current.Items)
                    {
                        if (isOpen) return;

                        var item = visual as MenuItem;
                        if (item != null)
                        {
                            Point pos = e.GetPosition(item);
                            if (CursorBalloonHelper.IsBalloonVisible(item, pos))
                            {
                                isOpen = true;
                            }
                        }
                    }
                };

            showIfCursorOnItem(menuItem);
            showIfCursorOnItem(menu申告付表等);
            showIfCursorOnItem(menu電子申告);
            showIfCursorOnItem(FuhyoButton.RootMenu);

            if (!isHoveredSubmenu)
            {
                Point posWindow = e.GetPosition(this);
                isOpen = CursorBalloonHelper.IsBalloonVisible(this, posWindow);
            }

            var pos1 = e.GetPosition(this);
            this.FloatingSBTip.IsOpen = isOpen;
            this.FloatingSBTip.HorizontalOffset = pos1.X + 20;
            this.FloatingSBTip.VerticalOffset = pos1.Y + 10;

        }

        /// <summary>
        /// メインウィンドウ上でクリックされた時にスライドしているコンテンツボードを
        /// 元の位置に戻す処理（上記メソッド Window_PreviewMouseLeftButtonDownで
        /// 呼ばれる）
        /// </summary>
        private void CloseContentBoard(object sender, MouseButtonEventArgs e)
        {
            Point posMenuItem = e.GetPosition(menuItem);
            Point posRightView = e.GetPosition(RightView);

            if (VisualTreeHelper.HitTest(menuItem, posMenuItem) != null || VisualTreeHelper.HitTest(RightView, posRightView) != null)
            {
                _ea.GetEvent<CloseContentBordEvent>().Publish("");
            }
        }

        private void ButtonClickEventHandlerForCloseContentBoard(object sender, RoutedEventArgs e)
        {
            var button = e.OriginalSource as Button;
            if (button != null)
            {
                if (button.Name == "B_IppanButton" || button.Name == "B_NogyoButton" || button.Name == "B_FudosanButton" ||
                    button.Name == "W_IppanButton" || button.Name == "W_FudosanButton" || button.Name == "KakuteiBButton")
                {
                    return;
                }
            }

            _ea.GetEvent<CloseContentBordEvent>().Publish("");
        }

        #region メッセージング

        /// <summary>減価償却明細簿出力後、画面を閉じた後に、原価償却資産一覧画面に移動するためのイベント</summary>
        public event EventHandler NotifyGenkaShokyakuListScreen;

        /// <summary>e-tax起動処理を行うためのハンドラー</summary>
        public event NotifyETaxKakidashiEventHandler NotifyETaxKakidashiDialog;

        /// <summary>e-taxモジュールを起動するためのハンドラー</summary>
        public event NotifyETaxModuleStartEventHandler NotifyETaxModuleStartDialog;
        #endregion

        /// <summary>
        /// モーダレスダイアログ表示に伴う、メインシェル操作可／不可
        /// </summary>
        /// <param name="isEnabled"></param>
        public void SetShellEnabled(bool isEnabled)
        {
            log.Debug("enter");
            Action act = () => this.IsEnabled = isEnabled;
            var d = this.Dispatcher;
            if (d != null)
            {
                d.Invoke(act);
            }
            log.Debug("exit");
        }

        public void WriteOperationLogEventHandler(WriteOperationLogEventArg e)
        {
            var args = new NotifyOperationLogEventArg() { Type = (int)e.Type };
            if (e.Type == OperationLogType.WebApi)
            {
                args.Id = e.Id * 1000 + e.SubId;
            }
            else
            {
                args.Id = e.Id;
            }
            NotifyOperationLog(this, args);
        }

        public event NotifyOperationLogEventHandler NotifyOperationLog; // 操作ログをShellの外部に出す用。

        public void SetMyNumberClear()
        {
            this._presenter.SetMyNumberClear();
        }

        public bool ShowGuideOnBoot { get; set; }

        public bool HasShinkokuOshirase
        {
            get { return false; }
        }

        private EventHandler notifyShowGuide = null;
        /// <summary>
        /// ガイド表示用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowGuide(object sender, EventArgs e)
        {
            // このタイミングになったら必要な情報がそろうので
            // 1回限りのイベント登録をはずして、更新する
            NotifyShowGuide -= OnShowGuide;
            ShowGuide(false);
        }

        private void RegistNotifyShowGuide()
        {
            NotifyShowGuide += OnShowGuide;
        }

        public void OnNotifyShowGuide()
        {
            if (notifyShowGuide != null)
            {
                notifyShowGuide(this, null);
            }
        }
        /// <summary>
        /// 更新ガイドをダイアログで表示する部分
        /// </summary>
        /// <param name="isForce"></param>
        public void ShowGuide(bool isForce)
        {
            if (!this.HasShinkokuOshirase)
            {
                return;
            }
            else if (!isForce && this.ShowGuideOnBoot == false)
            {
                return;
            }

            var dialog = new GuideWindow();
            dialog.ShowInTaskbar = false;
            dialog.Owner = Window.GetWindow(this);
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen; 
            dialog.NeverAgain = !this.ShowGuideOnBoot;
            dialog.ShowDialog();

            this.ShowGuideOnBoot = !dialog.NeverAgain;
            ShellConfigManager.Instance.StoreWindowLayout(this);
        }

        #region ISerializableShellConfig
        System.Windows.WindowState ISerializableShellConfig.WindowState
        {
            get { return WindowState; }
            set { WindowState = value; }
        }

        double ISerializableShellConfig.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        double ISerializableShellConfig.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        System.Windows.WindowStartupLocation ISerializableShellConfig.WindowStartupLocation
        {
            get { return WindowStartupLocation; }
            set { WindowStartupLocation = value; }
        }
        #endregion
    }
}
