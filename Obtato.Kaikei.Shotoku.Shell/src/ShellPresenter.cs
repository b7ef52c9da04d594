/*
 * Coordinates the shell window of the income-tax return application. It binds toolbar commands
 * whose CanExecute rules depend on the current view, print mode, open boards and open detail
 * popups, and it reacts to aggregator events that request view changes, messages, side-view
 * toggles and detail open/close. Switching views goes through a static table of
 * SetFrontViewCommand trees. Each tree loads the matching module, selects items in named
 * ViewControls, saves the old view's data and publishes an update for the new one. While the print
 * view is active, data refreshes are deferred in flags and replayed when leaving it. InitMainViews
 * must run before any view switch, and Reload before SaveData will write anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Microsoft.Practices.Composite.Presentation.Commands;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.WPF.Control.Misc;
using Microsoft.Practices.Composite.Presentation.Events;
using log4net;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Modularity;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.CommonApp.Print.Window;
using System.Windows.Threading;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.UIModules;
using Obtato.Kaikei.Shotoku.UIModules.Settei;

namespace Obtato.Kaikei.Shotoku.Main
{
    public class ShellPresenter : IShellPresenter
    {
        private static readonly ILog _log = Logger.Logger.GetLogger();

        readonly IEventAggregator _ea;
        readonly IRegionManager regionManager;
        readonly IUnityContainer _container;
        readonly IModuleCatalog moduleCatalog;
        readonly IModuleManager moduleManager;

        /// <summary>
        /// Set by InitMainViews; SetFrontViewCommand looks up ViewControls by name inside it, so a
        /// view switch before InitMainViews fails on a null reference.
        /// </summary>
        private Grid _mainView = null;
        private ShellFrame _frame = null;
        /// <summary>
        /// Holds the item ID of the last step that saved data, which is either a report name from
        /// the command table or "Print". It stays null until the first such step runs and is never
        /// set back to null afterwards.
        /// </summary>
        private string _selectViewName = null;
        /// <summary>
        /// Copied from _selectViewName at the start of every SetFrontView call. ReturnPreviousView
        /// uses it, and ShowInfoEventHandler uses it while the print view is shown.
        /// </summary>
        private string _previousViewName = null;
        /// <summary>
        /// True between ShosaiOpenEventHandler and PublishShosaiClose; IsOpenMessage includes it,
        /// so zoom and side-view commands stay disabled while a detail popup is open.
        /// </summary>
        private bool IsShosaiOpen = false;
        /// <summary>
        /// IsNeedUpdate and IsDataChanged record UpdateData calls made while IsPrinting is true;
        /// ReturnProcessFromPrintView replays them once and clears both.
        /// </summary>
        private bool IsNeedUpdate = false;
        private bool IsDataChanged = false;
        /// <summary>
        /// Set and cleared only by ChangeViewControlEventHandler. SetFrontView honours it only
        /// while the print view is shown, and clears it on any call made outside print view.
        /// ReturnPreviousView honours it in every view.
        /// </summary>
        private bool IsDisabledChangeView = false;
        private bool IsPrinting = false;
        /// <summary>
        /// A ShowInfoEventHandler call postponed because no view name was known yet; SetFrontView
        /// runs it once at the end of the next switch. A later postponed call replaces an earlier
        /// one.
        /// </summary>
        Action _delayedShowInfo;
        /// <summary>
        /// Set only through ChangeOshiraseCallSettei; when true, view switches skip
        /// View.DisableMessage and ShowInfoEventHandler does not rebuild the notice box.
        /// </summary>
        bool IsOshirase = false;
        /// <summary>
        /// One-shot flag: SetMyNumberClear sets it, and the next Reload passes it to the model and
        /// then clears it.
        /// </summary>
        private bool IsMyNumberClear = false;
        /// <summary>
        /// Z-index for the "osGrid" notice grid, kept above "sosGrid" (98) and the sliding board
        /// layer (97) in SortZIndex.
        /// </summary>
        private const int oshiraseIndex = 99;

        /// <summary>
        /// Becomes true after the first Reload; SaveData does nothing until then.
        /// </summary>
        private bool _initialDataLoaded = false;

        public IShellView View { get; set; }

        public DelegateCommand<string> CloseCommand { get; private set; }
        public DelegateCommand<string> ChangeViewCommand { get; private set; }
        public DelegateCommand<string> ZoomCommand { get; private set; }
        public DelegateCommand<string> ShowKihonSetteiDialogCommand { get; private set; }
        public DelegateCommand<string> ToggleNotifyMessage { get; private set; }
        public DelegateCommand<string> ToggleErrorMessage { get; private set; }
        public DelegateCommand<string> ToggleWarningMessage { get; private set; }
        public DelegateCommand<string> ToggleInfoMessage { get; private set; }
        public DelegateCommand<string> RequestHelpCommand { get; private set; }
        public DelegateCommand<string> SideViewCommand { get; private set; }
        public DelegateCommand<string> RelativeZoomCommand { get; private set; }
        public DelegateCommand<string> FitHeightCommand { get; private set; }
        public DelegateCommand<string> FitWidthCommand { get; private set; }
        public DelegateCommand<string> CloseBoardCommand { get; private set; }
        public DelegateCommand<string> ChangeOshiraeCallSetteiCommand { get; private set; }
        public DelegateCommand<string> ChangeNaviStateCommand { get; private set; }
        public DelegateCommand<string> ShowGuideCommand { get; private set; }
        public DelegateCommand<string> EtaxCommand { get; private set; }


        /// <summary>
        /// Each of these getters asks the aggregator for the event every time it is read, rather
        /// than caching the event instance.
        /// </summary>
        private SaveDataEvent _saveDataEvent { get { return _ea.GetEvent<SaveDataEvent>(); } }
        private UpdateDataEvent _updateDataEvent { get { return _ea.GetEvent<UpdateDataEvent>(); } }
        private RequestHelpEvent _requestHelpEvent { get { return _ea.GetEvent<RequestHelpEvent>(); } }
        private ShowInfoEvent _showInfoEvent { get { return _ea.GetEvent<ShowInfoEvent>(); } }
        private SideViewEvent _sideViewEvent { get { return _ea.GetEvent<SideViewEvent>(); } }
        private PreviousViewEvent _prevViewEvent { get { return _ea.GetEvent<PreviousViewEvent>(); } }
        private ShosaiOpenEvent _shosaiOpenEvent { get { return _ea.GetEvent<ShosaiOpenEvent>(); } }
        private ShosaiCloseEvent _shosaiCloseEvent { get { return _ea.GetEvent<ShosaiCloseEvent>(); } }
        private ShosaiCloseRequestEvent _shosaiCloseRequestEvent { get { return _ea.GetEvent<ShosaiCloseRequestEvent>(); } }
        private ChangeViewEvent _changeViewEvent { get { return _ea.GetEvent<ChangeViewEvent>(); } }
        private ChangeNaviContentEvent _changeNaviContentEvent { get { return _ea.GetEvent<ChangeNaviContentEvent>(); } }
        private ChangeOshiraseCallSetteiEvent _changeOshiraseCallSetteiEvent { get { return _ea.GetEvent<ChangeOshiraseCallSetteiEvent>(); } }
        private ChangeViewControlEvent _changeViewControlEvent { get { return _ea.GetEvent<ChangeViewControlEvent>(); } }

        /// <summary>
        /// Names for which BoardClosable asks the sliding board to slide out before switching: all
        /// report keys of the command table plus "Print". Other non-null names skip the board
        /// entirely.
        /// </summary>
        private static string[] _boardCloser = new string[] {
            "B_Ippan", "B_Nogyo", "B_Fudosan", "W_Ippan", "W_Fudosan", "KakuteiB"
            , "ShinkokuJoto", "ShinkokuFuhyo", "ShinkokuJotoShotoku", "ShinkokuSakimonoMeisai", "ShinkokuSakimonoFuhyo"
            , "Print"};

        /// <summary>
        /// Built once per process by GetSetFrontViewCommandSet and shared by all presenter
        /// instances.
        /// </summary>
        private static Dictionary<string, SetFrontViewCommand> setFrontViewCommandSet = GetSetFrontViewCommandSet();

        /// <summary>
        /// One step of a view switch: select viewItemID in the ViewControl named viewName,
        /// optionally saving data first. Child steps run after it, in the order they were added.
        /// </summary>
        private class SetFrontViewCommand
        {
            private string viewName;
            private string viewItemID;
            private bool isDataSave;
            private List<SetFrontViewCommand> commands = new List<SetFrontViewCommand>();

            public SetFrontViewCommand(string viewName, string viewItemID, bool isDataSave)
            {
                this.viewName = viewName;
                this.viewItemID = viewItemID;
                this.isDataSave = isDataSave;
            }

            public void AddCommand(SetFrontViewCommand command)
            {
                commands.Add(command);
            }

            /// <summary>
            /// Steps run depth-first. For example, the "B_Ippan" entry selects "Report" in
            /// MainViewControl, then "Navi" in LeftView, then "B_Ippan" in RightView. Only the last
            /// step has isDataSave set.
            /// </summary>
            public void Execute(ShellPresenter owner, MainViewChangedReason reason)
            {
                // Loads the module named viewItemID + "Module" (for example "ReportModule",
                // "NaviModule" or "B_IppanModule") if it is not yet initialized.
                owner.LoadModule(viewItemID);

                // This runs before owner._selectViewName is updated, so the print target is
                // created for the view being left, not for "Print".
                if (viewItemID == "Print")
                {
                    UpdatePrintTarget(owner);
                }

                SetFrontView(owner, reason);

                commands.ForEach((command) =>
                {
                    command.Execute(owner, reason);
                });
            }

            private void UpdatePrintTarget(ShellPresenter owner)
            {
                // プリンタ設定。必ず解決済みの方のプリントターゲットを利用すること。
                var pdfDateParameterFactory = owner._container.Resolve<IPrintTargetFactory>("Print");
                // Re-registers the instance so later resolutions of IPrintTarget get the target
                // built for the current report.
                owner._container.RegisterInstance<IPrintTarget>(
                    pdfDateParameterFactory.CreatePrintTarget(owner._selectViewName));
            }

            private void SetFrontView(ShellPresenter owner, MainViewChangedReason reason)
            {
                // Both names must be non-empty; otherwise the step selects nothing and leaves
                // _selectViewName unchanged.
                if (!(string.IsNullOrEmpty(viewItemID) || string.IsNullOrEmpty(viewName)))
                {
                    // FindName returns null when no element has this name, which skips the
                    // selection but not the bookkeeping further down. An element of another type
                    // makes this cast throw.
                    ViewControl viewControl = (ViewControl)owner._mainView.FindName(viewName);
                    if (viewControl != null)
                    {
                        // If the control has no item with this ID, the step returns before
                        // selecting, saving or updating _selectViewName. Child steps still run
                        // afterwards.
                        if (!viewControl.Items.OfType<ViewItem>().Any(item => item.ID == viewItemID))
                        {
                            return;
                        }

                        // Saving comes before the selection changes, so the published name is
                        // still the view being left.
                        if (isDataSave)
                        {
                            if (!owner.IsOshirase)
                            {
                                owner.View.DisableMessage();
                            }
                            owner._saveDataEvent.Publish(owner._selectViewName);    // 選択項目に関するデータの登録
                        }

                        viewControl.SelectedID = viewItemID;

                        // OldView still holds the previous name here because _selectViewName is
                        // only reassigned after this block.
                        if (isDataSave)
                        {
                            //帳票詳細を選択するときは、選択している詳細帳票のデータの計算処理も実行する
                            var payload = new UpdateDataEventPayload()
                            {
                                Reason = reason,
                                OldView = owner._selectViewName,
                                NewView = viewItemID
                            };
                            owner._updateDataEvent.Publish(payload);
                        }
                    }

                    // This block sits outside the null check on viewControl, so the selection is
                    // recorded even when the control was not found.
                    if (isDataSave)
                    {
                        owner._selectViewName = viewItemID;
                        // Re-evaluates CanExecute, since many commands depend on whether
                        // _selectViewName is "Print".
                        owner.UpdateCommands();
                    }
                }
            }
        }

        /// <summary>
        /// Creates every command, then subscribes to aggregator events on the UI thread with strong
        /// references, so the aggregator keeps this presenter alive. Finally it sets the message
        /// level to None.
        /// </summary>
        public ShellPresenter(IShellView view, IUnityContainer cont,
            IRegionManager regionManager, IEventAggregator ea, IModuleCatalog moduleCatalog, IModuleManager moduleManager)
        {
            // set the View
            this.View = view;

            _container = cont;

            this.regionManager = regionManager;
            _ea = ea;
            this.moduleCatalog = moduleCatalog;
            this.moduleManager = moduleManager;

            IsPrinting = false;

            // Closeボタンが押されたとき (Closeコマンドがクリックされたとき)
            this.CloseCommand = new DelegateCommand<string>(
                (p) =>
                {
                    // ShellViewを非表示にする。
                    View.CloseView();
                },
                (p) => { return true; }
            );


            // Switches the main, navi and report views, then updates the navi content. Both calls
            // receive the same parameter.
            ChangeViewCommand = new DelegateCommand<string>(
                (p) =>
                {
                    SetFrontView(p, MainViewChangedReason.ToolButtonOperation);
                    SetNaviView(p);
                },
                (p) => {
                    // Refused when "Print" is requested while already printing, or while a sliding
                    // board is open.
                    return !(p == "Print" && IsPrintView()) && !View.IsOpenedBoard();
                }
            );

            // The parameter is a percentage string parsed with the current culture; FitHeight and
            // FitWidth format their values with the same culture.
            ZoomCommand = new DelegateCommand<string>(
                (p) => { View.SetZoomRate(Double.Parse(p)); },
                (p) => { return !IsOpenMessage() && !View.IsOpenedBoard(); }
            );

            ShowKihonSetteiDialogCommand = new DelegateCommand<string>(
                (p) => { ShowKihonSetteiBoard(); },
                (p) => { return !IsPrintView(); }
            );

            ToggleNotifyMessage = new DelegateCommand<string>(
                (p) => { View.ShowPrioritizedMessage(); },
                (p) => { return !IsPrintView() && View.IsEnableMessage() && !View.IsOpenedBoard(); }
            );

            ToggleErrorMessage = new DelegateCommand<string>(
                (p) => { ToggleMessage(お知らせ項目.Level.Error); },
                (p) => { return !IsPrintView(); }
            );

            ToggleWarningMessage = new DelegateCommand<string>(
                (p) => { ToggleMessage(お知らせ項目.Level.Warn); },
                (p) => { return !IsPrintView(); }
            );

            ToggleInfoMessage = new DelegateCommand<string>(
                (p) => { ToggleMessage(お知らせ項目.Level.Info); },
                (p) => { return !IsPrintView(); }
            );

            RequestHelpCommand = new DelegateCommand<string>(
                (p) => {  RequestHelp(); },
                (p) => { return true; }
            );

            SideViewCommand = new DelegateCommand<string>(
                (p) => { _sideViewEvent.Publish(new SideViewEventArgs("Shell", p)); },
                (p) => { return !IsPrintView() && !IsOpenMessage(); }
            );

            RelativeZoomCommand = new DelegateCommand<string>(
                (p) => {
                    View.AddZoomRate(Double.Parse(p));
                },
                (p) => { return !IsOpenMessage() && !View.IsOpenedBoard(); }
            );

            FitHeightCommand = new DelegateCommand<string>(
                (p) => { FitHeight(); },
                (p) => { return !IsOpenMessage() && !View.IsOpenedBoard(); }
            );

            FitWidthCommand = new DelegateCommand<string>(
                (p) => { FitWidth(); },
                (p) => { return !IsOpenMessage() && !View.IsOpenedBoard(); }
            );

            // Passing null makes BoardClosable always try to slide out the board; whether it
            // closed is ignored. No CanExecute delegate is given.
            CloseBoardCommand = new DelegateCommand<string>(
                (p) => { BoardClosable(null); }
            );

            ChangeOshiraeCallSetteiCommand = new DelegateCommand<string>(
                (p) => { ChangeOshiraseCallSettei(p); }
            );

            // The navi state event carries no data; the empty string is only a placeholder
            // payload.
            ChangeNaviStateCommand = new DelegateCommand<string>(
                (p) => { _ea.GetEvent<ChangeNaviStateEvent>().Publish(""); },
                (p) => { return View.UseNavi && !IsPrintView(); }
            );

            ShowGuideCommand = new DelegateCommand<string>(
                (p) => { View.ShowGuide(true); },
                (p) => { return true; }
            );

            // "送信" starts the e-Tax module and "書出" triggers the export; any other parameter does
            // nothing.
            EtaxCommand = new DelegateCommand<string>(
                (p) => { if (p == "送信") { View.FireETaxModuleStart(); } else if (p == "書出") { View.FireETaxKakidash(); } },
                (p) => { return !View.IsOpenedBoard(); }
            );

            _showInfoEvent.Subscribe(ShowInfoEventHandler, ThreadOption.UIThread, true);
            // The filter passes only events whose first parameter is "Shell". SideViewCommand
            // publishes with that marker, so the shell's own side-view requests come back to
            // SideViewEventHandler.
            _sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, e => e.Parameter[0] == "Shell");
            _prevViewEvent.Subscribe(ReturnPreviousView, ThreadOption.UIThread, true);
            _shosaiOpenEvent.Subscribe(ShosaiOpenEventHandler, ThreadOption.UIThread, true);
            _shosaiCloseRequestEvent.Subscribe(ShosaiCloseRequestEventHandler, ThreadOption.UIThread, true);
            // External view-change requests pass through the same CanExecute rules as the toolbar
            // button.
            _changeViewEvent.Subscribe((p) =>
            {
                if (ChangeViewCommand.CanExecute(p))
                {
                    ChangeViewCommand.Execute(p);
                }
            }, ThreadOption.UIThread, true);
            ea.GetEvent<ChohyoSentakuChangedEvent>().Subscribe(ChohyoSentakuChangedEventHandler, ThreadOption.UIThread, true);
            _changeOshiraseCallSetteiEvent.Subscribe((p) => { ChangeOshiraeCallSetteiCommand.Execute(p); }
            , ThreadOption.UIThread, true);
            _changeViewControlEvent.Subscribe(ChangeViewControlEventHandler, ThreadOption.UIThread, true);

            // Saves whenever the application loses focus, but not while the main window is
            // disabled.
            Application.Current.Deactivated += (sender, args) =>
            {
                if (Application.Current.MainWindow.IsEnabled)
                {
                    SaveData();
                }
            };

            ToggleMessage(お知らせ項目.Level.None);
        }

        public bool IsPrintView()
        {
            return _selectViewName == "Print";
        }

        private bool IsOpenMessage()
        {
            // Counts both view-level messages and an open detail popup.
            return View.IsOpenMessage() || IsShosaiOpen;
        }


        /// <summary>
        /// 帳票選択画面に戻る前、またはアプリケーションが非アクティブになる前に、
        /// 表示中の入力パネルを閉じることができるか、閉じてよいかを判定する。
        /// </summary>
        private bool BoardClosable(string name)
        {
            // A null name always goes on to the board check, while any name outside _boardCloser
            // allows the switch without touching the board.
            if (name != null && !_boardCloser.Contains(name))
                return true;

            var host = View as IShotokuSlidingBoardHost;
            if (host == null)
                return true;

            // The sliding board decides; false means the open board refused to close and the
            // caller aborts.
            return host.SlideOut();
        }

        public void InitMainViews(Grid main)
        {
            _mainView = main;
            // The element named "Frame" must be a ShellFrame; ToggleSideViewVisibility does
            // nothing while _frame is null.
            _frame = (ShellFrame)_mainView.FindName("Frame");

            SortZIndex(_mainView);
        }
        /// <summary>
        /// Orders overlapping children so that earlier children draw on top. For example, four
        /// plain children get z-indices 3, 2, 1 and 0. The notice grids and the sliding board layer
        /// get fixed high values, and nested Grids are sorted recursively; the fixed-index grids
        /// are not recursed into.
        /// </summary>
        private void SortZIndex(Panel panel)
        {
            var childCount = panel.Children.Count;

            //描画時の順序
            for (int i = 0; i < childCount; i++)
            {
                var child = panel.Children[i];
                var grid = child as Grid;
                if (grid != null && grid.Name == "osGrid")
                {
                    //当面おしらせだけ
                    Panel.SetZIndex(grid, oshiraseIndex);
                    continue;
                }
                if (grid != null && grid.Name == "sosGrid")
                {
                    Panel.SetZIndex(grid, 98);
                    continue;
                }
                if (child is SlidingBoardLayer)
                {
                    Panel.SetZIndex(child, 97);
                    continue;
                }
                Panel.SetZIndex(child, (childCount - 1 - i));
                if (grid != null)
                {
                    SortZIndex(grid);
                }
            }
        }

        /// <summary>
        /// Sums up the whole return and checks the blue-return special deduction before an e-Tax
        /// action. It returns false when the view reports a blocking error. The progress dialog
        /// stays open until showModal runs or the using block ends.
        /// </summary>
        public bool PreETaxFunctionCheck()
        {
            View.FocusSelf();

            using (var progressDialog = new UIModules.Dialogs.ProgressDialog.ProgressDialog())
            {
                progressDialog.Owner = Application.Current.MainWindow;
                progressDialog.Show();

                ToggleMessage(お知らせ項目.Level.None);

                // 合計算
                _log.Debug("Sumup Start");
                var model = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
                Data.所得税申告書 data = _container.Resolve<Data.所得税申告書_V2_0>();
                model.SumUpAll(ref data);
                _log.Debug("Sumup End");

                // 合計計算の通知
                ShowInfoEventHandler(ShowInfoState.StayOn);

                // Passed by reference so the view may replace the default action of closing the
                // progress dialog.
                Action showModal = () => { progressDialog.Close(); };

                青色申告特別控除エラー error;
                error = model.Check青色申告特別控除(data);
                // 青色申告特別控除が65万円を超えていることは、送信対象外として処理。
                if (error == 青色申告特別控除エラー.控除額65万円設定)
                {
                    error = 青色申告特別控除エラー.エラーなし;
                }
                // In print view the boot module comes from the view shown before printing;
                // otherwise Unknown is passed.
                if (!View.ShowETaxErrorMessage(IsPrintView() ? BOOT_MODULEExtention.ParseViewName(BOOT_MODULE.Unknown, _previousViewName) : BOOT_MODULE.Unknown, ref showModal, error))
                {
                    // Outside print view, a failed check restores the zoom, replays deferred
                    // updates and re-enables messages before returning.
                    if (!IsPrintView())
                    {
                        ReturnProcessFromPrintView();
                        View.EnableMessage();
                    }
                    return false;
                }
                showModal();
            }

            return true;
        }



		/// <summary>
		/// Guards SetFrontView through InvokeIfNotRunning while a switch is in progress.
		/// </summary>
		private ReentrantBlocker _rbSetFrontView = new ReentrantBlocker();
        /// <summary>
        /// Switches to a report or to the print view. It closes the board first, and for "Print" it
        /// checks the printer, sums up and validates before anything is selected. Afterwards it
        /// leaves print mode if needed and runs any postponed notice refresh.
        /// </summary>
        public void SetFrontView(string name, MainViewChangedReason reason)
        {
            if (IsPrintView()) // 印刷表示
            {
                if (IsDisabledChangeView)
                    return; // Shell側の画面切替え禁止設定
            }
            else
            {
                IsDisabledChangeView = false;
            }

            // 帳票選択画面へ遷移する前に、表示中の入力パネルを閉じる。
            _rbSetFrontView.InvokeIfNotRunning(() =>
            {
                _log.DebugFormat("Start: name={0}", name);
                // Aborts before any state changes if the open board refuses to close.
                if (!BoardClosable(name))
                    return;

                // Recorded even when the print checks below abort, in which case the previous name
                // equals the current one.
                _previousViewName = _selectViewName;


                if (name == "Print")
                {
                    // Without a usable printer the switch stops and no print state is set.
                    if (!View.CheckPrinter()) return;

                    using (var progressDialog = new UIModules.Dialogs.ProgressDialog.ProgressDialog())
                    {
                        progressDialog.Owner = Application.Current.MainWindow;
                        progressDialog.Show();

                        ToggleMessage(お知らせ項目.Level.None);



                        // 合計算
                        _log.Debug("Sumup Start");
                        var model = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
                        Data.所得税申告書 data = _container.Resolve<Data.所得税申告書_V2_0>();
                        model.SumUpAll(ref data);
                        _log.Debug("Sumup End");

                        // 合計計算の通知
                        ShowInfoEventHandler(ShowInfoState.StayOn);

                        // Set before validation so that UpdateData calls made from here on are
                        // deferred; the failure path clears it again through
                        // ReturnProcessFromPrintView.
                        IsPrinting = true;


                        //青色申告特別控除チェック  
                        //                 並びに処理中画面を印刷前モーダルとして表示（失敗をした時に非表示に）
                        Action showModal = () => { progressDialog.Close(); };

                        青色申告特別控除エラー error;
                        error = model.Check青色申告特別控除(data);
                        // _selectViewName still names the report being left, because the print
                        // step has not run yet.
                        if (!View.ShowPrintErrorMessage(BOOT_MODULEExtention.ParseViewName(BOOT_MODULE.Unknown, _selectViewName), ref showModal, error))
                        {
                            ReturnProcessFromPrintView();
                            View.EnableMessage();
                            return;
                        }

                        showModal();

                    }
                }


                //相対テーブル指定用パラメータ
                switch (name)
                {
                    case "ShinkokuJotoShotoku":
                        AppResourceHelper.Register("TochiTate_Index", 0);
                        break;
                    // Suffixed names reuse the "ShinkokuJotoShotoku" entry with a different
                    // TochiTate_Index. For example, "ShinkokuJotoShotoku3" registers index 2, and
                    // the plain name registers 0. Other names leave the resource unchanged.
                    case "ShinkokuJotoShotoku2":
                        name = "ShinkokuJotoShotoku";
                        AppResourceHelper.Register("TochiTate_Index", 1);
                        break;
                    case "ShinkokuJotoShotoku3":
                        name = "ShinkokuJotoShotoku";
                        AppResourceHelper.Register("TochiTate_Index", 2);
                        break;
                    default:
                        break;
                }

                // Throws KeyNotFoundException for any name outside the eleven report keys and
                // "Print".
                setFrontViewCommandSet[name].Execute(this, reason);

                // Leaving print view restores the zoom and replays the updates deferred while
                // printing.
                if (_previousViewName == "Print")
                {
                    ReturnProcessFromPrintView();
                }
                // Runs the postponed refresh here because the view name it needs is now set.
                if (_delayedShowInfo != null)
                {
                    _log.Debug("_delayedShowInfo Start");
                    _delayedShowInfo();
                    _delayedShowInfo = null;
                    _log.Debug("_delayedShowInfo End");
                }

                _log.Debug("End");
            });
        }

        public void SetNaviView(string name)
        {
            // The print view has no navi content, so only report names are published.
            if (name != "Print")
            {
                _changeNaviContentEvent.Publish(name);
            }
        }

        /// <summary>
        /// Reloads the return data and pushes display settings into application resources, into the
        /// global minus-sign value and into every form's data object. It then publishes the form
        /// selection, which this presenter's own handler also receives.
        /// </summary>
        public void Reload()
        {
            _log.Debug("Begin");
            var model = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            Data.所得税申告書 data = _container.Resolve<Data.所得税申告書_V2_0>();
            model.ReloadDataOnDataChanged(ref data, IsMyNumberClear);
            // From this point on, SaveData is allowed to write.
            _initialDataLoaded = true;
            IsMyNumberClear = false;

            var displaySetting = (Data.申告設定.表示設定_V2_0)data.表示設定;
            var chohyoSentaku = ((Data.所得税申告書_V2_0)data).帳票選択;

            // マイナス値の表示方法
            MinusSignType minusSign = MinusSignType.Minus;
            // Only Triangle changes the sign style; every other setting leaves Minus.
            if (((Data.申告設定.表示設定)displaySetting).マイナス値の表示 == Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType.Triangle)
            {
                minusSign = MinusSignType.Triangle;
            }
            AppResourceHelper.Register("MinusSignValue", minusSign);
            Data.GlobalValue.MinusSign = minusSign;

            Data.所得税申告書 currentData = _container.Resolve<Data.所得税申告書_V2_0>();
            currentData.収支内訳書_一般用.MinusSign = minusSign;
            currentData.収支内訳書_不動産所得用.MinusSign = minusSign;
            currentData.青色申告決算書_一般用.MinusSign = minusSign;
            currentData.青色申告決算書_不動産所得用.MinusSign = minusSign;
            currentData.青色申告決算書_農業所得用.MinusSign = minusSign;
            currentData.申告書B.MinusSign = minusSign;
            currentData.申告書B.Page2[0].MinusSign = minusSign;
            // Each TochiTate page carries its own sign setting, so every entry is updated, not
            // only the first.
            foreach (Data.申告所BTochiTate tochiTate in ((Data.申告書B_V2_0)currentData.申告書B).TochiTate)
            {
                tochiTate.MinusSign = minusSign;
            }

            AppResourceHelper.Register("UseIme", displaySetting.追加表示設定.IME設定);
            AppResourceHelper.Register("UseRoman", displaySetting.追加表示設定.文字入力方法設定);
            AppResourceHelper.Register("UseEffect", displaySetting.追加表示設定.エフェクト設定);
            // True only when the filing type is 青申.
            AppResourceHelper.Register("IsAoiro", data.申告書B.申告区分 == Data.申告書B申告区分.青申);

            var payload = new ChohyoSentaku();
            payload.SetResource(chohyoSentaku);
            // ChohyoSentakuChangedEventHandler receives this too, and may move the user to
            // "KakuteiB" if the current report is no longer offered.
            _ea.GetEvent<ChohyoSentakuChangedEvent>().Publish(payload);
            _log.Debug("End");
        }

        /// <summary>
        /// Ends print mode: restores the zoom, clears IsPrinting and runs at most one deferred
        /// UpdateData with the combined change flag.
        /// </summary>
        private void ReturnProcessFromPrintView()
        {
            View.AdjustZoomRate();
            IsPrinting = false;

            if (IsNeedUpdate)
            {
                IsNeedUpdate = false;

                UpdateData(IsDataChanged);
                IsDataChanged = false;
            }
        }

        /// <summary>
        /// The string argument is ignored. It re-runs the stored command tree directly, without the
        /// board check, the print validation or a change to _previousViewName.
        /// </summary>
        public void ReturnPreviousView(string non)
        {
            if (IsDisabledChangeView)
                return; // Shell側の画面切替え禁止設定

            // Nothing happens before the first switch has recorded a previous view.
            if (_previousViewName == null) { return; }
            setFrontViewCommandSet[_previousViewName].Execute(this, MainViewChangedReason.BackButtonOperation);

            // Runs on every return, whether or not print mode was active.
            ReturnProcessFromPrintView();
        }



        /// <summary>
        /// Each row gives the left-view item and the report key. Every report key maps to the tree
        /// MainViewControl→"Report", then LeftView→"Navi", then RightView→report, with data saved
        /// only on the report step. "Print" is a single saving step on MainViewControl.
        /// </summary>
        private static Dictionary<string, SetFrontViewCommand> GetSetFrontViewCommandSet()
        {
            var setFrontViewCommandSet = new Dictionary<string, SetFrontViewCommand>();

            string[,] tabViewAndSelectList = new string[,]{
                {   "Navi", "B_Ippan"},
                {   "Navi", "B_Nogyo"},
                {   "Navi", "B_Fudosan"},
                {   "Navi", "W_Ippan"},
                {   "Navi", "W_Fudosan"},
                {   "Navi", "KakuteiB"},
                {   "Navi", "ShinkokuJoto",},
                { "Navi", "ShinkokuJotoShotoku",},
                { "Navi", "ShinkokuFuhyo"},
                { "Navi", "ShinkokuSakimonoMeisai"},
                { "Navi", "ShinkokuSakimonoFuhyo"}
            };

            for (int i = 0; i < tabViewAndSelectList.GetLength(0); i++)
            {
                var command = new SetFrontViewCommand("MainViewControl", "Report", false);
                command.AddCommand(new SetFrontViewCommand("LeftView", tabViewAndSelectList[i, 0], false));
                command.AddCommand(new SetFrontViewCommand("RightView", tabViewAndSelectList[i, 1], true));

                // Keys must be unique; Dictionary.Add throws on a repeated report name.
                setFrontViewCommandSet.Add(tabViewAndSelectList[i, 1], command);
            }


            string printPageName = "Print";
            setFrontViewCommandSet.Add(
                printPageName,
                new SetFrontViewCommand("MainViewControl", printPageName, true)
                );
            return setFrontViewCommandSet;
        }


        /// <summary>
        /// Refreshes only if the model reports that its data changed.
        /// </summary>
        public void UpdateData()
        {
            var model = (Obtato.Kaikei.Shotoku.Models.所得税申告書_Model)_container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.所得税申告書_Model));
            UpdateData(model.データ更新が発生したか);
        }

        /// <summary>
        /// Refreshes regardless of the model's change flag.
        /// </summary>
        public void ForceUpdateData()
        {
            var model = (Obtato.Kaikei.Shotoku.Models.所得税申告書_Model)_container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.所得税申告書_Model));
            bool isDataChanged = model.データ更新が発生したか;
            UpdateData(true);
        }

        /// <summary>
        /// Recalculates derived data when isDataChanged is true; while printing it only records the
        /// request.
        /// </summary>
        private void UpdateData(bool isDataChanged)
        {
            _log.Debug("Start");
            if (IsPrinting)
            {
                IsNeedUpdate = true;

                // The change flag accumulates: calls with true and then false still leave
                // IsDataChanged true for the replay.
                if (!IsDataChanged && isDataChanged)
                {
                    IsDataChanged = true;
                }
                return;
            }

            var myNumberModel = (Obtato.Kaikei.Shotoku.Models.個人番号_Model)_container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.個人番号_Model));

            var incomeTaxReturnModel = (Obtato.Kaikei.Shotoku.Models.所得税申告書_Model)_container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.所得税申告書_Model));
            Data.所得税申告書 incomeTaxReturnData = _container.Resolve<Data.所得税申告書_V2_0>();
            _container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.KessanshoModel.月別売上勘定科目設定_Model));
            _container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.KessanshoModel.勘定科目設定_Model));
            _container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.KessanshoModel.KessanshoAdapterContainer));
            var settingModel = (Obtato.Kaikei.Shotoku.Models.申告設定_Model)_container.Resolve(typeof(Obtato.Kaikei.Shotoku.Models.申告設定_Model));
            var informationSet = (Dictionary<お知らせメッセージID, お知らせ項目>)_container.Resolve(typeof(Dictionary<お知らせメッセージID, お知らせ項目>));

            if (isDataChanged)
            {
                _log.Debug("Data Updating");
                // Stored notices are cleared so the recalculation below can rebuild them.
                informationSet.Clear();

                // 初期値を読み込み
                settingModel.Initialize();

                // 出力すべき明細データを読み込む
                settingModel.SumUpOutPutMgr();

                // The cache is reloaded after the settings are initialized and the output lines
                // are summed, and before the personal number and totals are loaded.
                incomeTaxReturnModel.ReloadCache();

                myNumberModel.LoadMyNumber(incomeTaxReturnData, false);
                incomeTaxReturnModel.SumUpAll(ref incomeTaxReturnData);

                _log.Debug("Data Updated");
            }

            _log.Debug("End");
        }

        public void SaveData()
        {
            //最初にデータを生成するタイミング自体がシェルの起動時であること
            //と戻る操作がシェルが非アクティブになった時実行していることからロードする前に保存しないようにする
            if (_initialDataLoaded)
            {
                var incomeTaxReturnModel = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
                var incomeTaxReturnData = _container.Resolve<Data.所得税申告書_V2_0>();

                // Does not write while the application is flagged with a fatal error.
                // Application.Current must be that App type, or the cast throws.
                if (!((Obtato.Kaikei.Shotoku.Main.Service.App)System.Windows.Application.Current).IsFatalErr)
                {
                    incomeTaxReturnModel.SaveData(incomeTaxReturnData);
                }
            }
        }

        public void ToggleMessage(お知らせ項目.Level level)
        {
            View.ShowMessage(level);
        }

        /// <summary>
        /// Rebuilds the notice box for the shown report, or for the report shown before printing.
        /// </summary>
        private void ShowInfoEventHandler(ShowInfoState state)
        {
            _log.Debug("Start");
            // In print view the notices belong to the report shown before printing, so the
            // previous name is used.
            var viewName = _selectViewName == "Print" ? _previousViewName : _selectViewName;
            //起動時はViewNameは余所様で初期化されるまではデフォルトはnull
            if (string.IsNullOrEmpty(viewName))
            {
                // Postponed until SetFrontView has set a view name; only the latest postponed
                // state is kept.
                _delayedShowInfo =
                    () => { ShowInfoEventHandler(state); };
                return;
            }

            // In print view only StayOn requests go ahead; outside print view every state does.
            if (_selectViewName != "Print" || state == ShowInfoState.StayOn)
            {
                // Queued at Background priority, so the box is rebuilt after pending
                // higher-priority UI work on this dispatcher.
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
                {
                    _log.Debug("FiletrMessage Start");
                    // Viewに表示するお知らせ一覧
                    var info = お知らせ項目.FiletrMessage(_container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>()
                        , お知らせ項目.GetFrontView(viewName) ); // 保存 印刷 事前の場合は保存前の画面ではなくなるのでここで取得

                    // _selectViewName is read when the queued work runs. It is non-null because
                    // viewName was non-empty and _selectViewName is never reset to null. If the
                    // user has since entered print view, nothing is shown.
                    if (!IsOshirase && !_selectViewName.Equals("Print"))
                    {
                        View.MakeOshiraseBox(info, state);
                    }
                    _log.Debug("FiletrMessage End");
                }));
            }
        }

        /// <summary>
        /// Re-queries the CanExecute of the commands that depend on view, print, board or popup
        /// state.
        /// </summary>
        public void UpdateCommands()
        {
            ChangeViewCommand.RaiseCanExecuteChanged();
            ZoomCommand.RaiseCanExecuteChanged();
            ShowKihonSetteiDialogCommand.RaiseCanExecuteChanged();
            ToggleNotifyMessage.RaiseCanExecuteChanged();
            SideViewCommand.RaiseCanExecuteChanged();
            RelativeZoomCommand.RaiseCanExecuteChanged();
            FitHeightCommand.RaiseCanExecuteChanged();
            FitWidthCommand.RaiseCanExecuteChanged();
            ChangeNaviStateCommand.RaiseCanExecuteChanged();
            EtaxCommand.RaiseCanExecuteChanged();
        }

        private void ShosaiOpenEventHandler(IInputElement element)
        {
            IsShosaiOpen = true;
            View.ShosaiOpen(element);
            UpdateCommands();
        }

        private void ShosaiCloseRequestEventHandler(string a)
        {
            // Only asks the view to close; IsShosaiOpen stays true until PublishShosaiClose runs.
            View.CloseShosaiMessage();
        }

        public void PublishShosaiClose()
        {
            IsShosaiOpen = false;
            UpdateCommands();
            // Tells listeners which report's detail popup closed.
            _shosaiCloseEvent.Publish(_selectViewName);
        }

        public void RequestHelp()
        {
            _requestHelpEvent.Publish(_selectViewName);
        }

        public void ToggleSideViewVisibility()
        {
            if (_frame != null)
            {
                // Flips Fill between None and Right.
                if (_frame.Fill == ShellFrame.FillMode.None)
                {
                    _frame.Fill = ShellFrame.FillMode.Right;
                }
                else
                {
                    _frame.Fill = ShellFrame.FillMode.None;
                }
            }
        }

        public void ToggleSideViewVisibility(bool isVisible)
        {
            if (_frame != null)
            {
                // true maps to FillMode.None and false to Right, the same two states the toggle
                // flips between.
                _frame.Fill = isVisible ? ShellFrame.FillMode.None : ShellFrame.FillMode.Right;
            }
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Parameter[1] selects the action, and an optional Parameter[2] of exactly "True"
            // forces a state instead of toggling.
            if (e.Parameter[1] == "ToggleView")
            {
                // An open board that refuses to close cancels the toggle.
                if (!BoardClosable(null))
                {
                    return;
                }
                if (e.Parameter.Length > 2)
                {
                    ToggleSideViewVisibility(e.Parameter[2] == "True");
                }
                else
                {
                    ToggleSideViewVisibility();
                }
            }

            // Runs for every event that passes the filter, not only toggles, so the navi flag and
            // its command stay in step with the resource.
            View.UseNavi = (bool)AppResourceHelper.Get("UseNavi");

            ChangeNaviStateCommand.RaiseCanExecuteChanged();
        }

        public void ShowKihonSetteiBoard()
        {
            var presenter = _container.Resolve<UIModules.Settei.IKihonSetteiPresenter>();
            var view = presenter.View;
            // Always opens at the 事業主 block.
            view.Initialize(presenter, UIModules.Settei.KihonSetteiView.BlockType.事業主);

            // Views that are not sliding-board hosts get an initialized settings view that is
            // never shown.
            var host = View as IShotokuSlidingBoardHost;
            if (host == null)
                return;

            var page = FindActivePageViewFrom((Window)View);

            // The visible page is disabled while the board is open. The handler unhooks itself on
            // the first BoardClosed, so each opening re-enables the page once.
            page.IsEnabled = false;
            EventHandler closedHandler = null;
            closedHandler = (sender, e) =>
            {
                host.BoardClosed -= closedHandler;
                page.IsEnabled = true;
            };
            host.BoardClosed += closedHandler;

            // The board is placed below the host's top margin.
            var design = new SurfaceDesign(view as FrameworkElement)
            {
                LayerMargin = new Thickness(0, host.TopMargin, 0, 0),
            };
            host.SlideIn(design);
        }

        /// <summary>
        /// In print view it delegates to the print preview through FitZoomEvent; otherwise it zooms
        /// so that the paper height fits the visible page.
        /// </summary>
        public void FitHeight()
        {
            if (_selectViewName == "Print")
            {
                _ea.GetEvent<FitZoomEvent>().Publish(FitMode.FitToHeight);
            }
            else
            {
                PageView pageView = FindActivePageViewFrom((Window)View);
                // Prefers the Grid named "Paper" inside the PageGrid and falls back to the first
                // Grid found.
                var paperList = pageView.FindVisualChild<PageGrid>().FindVisualChilds<Grid>().ToList()
                    .Find(c => c.Name == "Paper");
                if (paperList == null)
                {
                    paperList = pageView.FindVisualChild<PageGrid>().FindVisualChild<Grid>();
                }

                var zoomValue = GetFitRate(pageView.ActualHeight, paperList.ActualHeight);
                // If the zoomed paper would be wider than the page, a horizontal scrollbar takes
                // height. For example, an 800 viewport and 1000 paper give 80; with a 17-pixel
                // scrollbar the recomputed value is floor(78.3) = 78.
                if (pageView.ActualWidth < (paperList.ActualWidth * zoomValue) / 100)
                {
                    zoomValue = GetFitRate(pageView.ActualHeight - SystemParameters.HorizontalScrollBarHeight,
                        paperList.ActualHeight);
                }

                ZoomCommand.Execute(zoomValue.ToString());
            }
        }

        public void FitWidth()
        {
            if (_selectViewName == "Print")
            {
                _ea.GetEvent<FitZoomEvent>().Publish(FitMode.FitToWidth);
            }
            else
            {
                PageView pageView = FindActivePageViewFrom((Window)View);
                var paperList = pageView.FindVisualChild<PageGrid>().FindVisualChilds<Grid>().ToList()
                    .Find(c => c.Name == "Paper");
                if (paperList == null)
                {
                    paperList = pageView.FindVisualChild<PageGrid>().FindVisualChild<Grid>();
                }

                // Mirrors FitHeight for width. For example, an 800-wide page with 1000-wide paper
                // gives 80, or a smaller value with the vertical scrollbar width subtracted.
                var zoomValue = GetFitRate(pageView.ActualWidth, paperList.ActualWidth);
                if (pageView.ActualHeight < (paperList.ActualHeight * zoomValue) / 100)
                {
                    zoomValue = GetFitRate(pageView.ActualWidth - SystemParameters.VerticalScrollBarWidth,
                        paperList.ActualWidth);
                }
                // One extra percent is taken off, so 80 becomes 79.
                zoomValue--;

                ZoomCommand.Execute(zoomValue.ToString());
            }
        }

        /// <summary>
        /// Returns the first visible PageView in visual-tree order, or null when none is visible.
        /// </summary>
        private static PageView FindActivePageViewFrom(Window shell)
        {
            foreach (var pv in shell.FindVisualChilds<PageView>())
            {
                if (pv.IsVisible) { return pv; }
            }

            return null;
        }

        /// <summary>
        /// Returns the whole percentage of the content that fits, rounded down; for example, 750
        /// over 1000 gives 75.
        /// </summary>
        private static double GetFitRate(double dispRegionValue, double contentValue)
        {
            return System.Math.Floor(dispRegionValue / contentValue * 100);
        }

        private void LoadModule(string viewItemID)
        {
            string moduleName = viewItemID + "Module";

            // Only catalog modules not yet Initialized are loaded, so repeated switches to the
            // same view load nothing.
            foreach (var m in moduleCatalog.Modules.Where(m => m.State != ModuleState.Initialized && m.ModuleName == moduleName))
            {
                try
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    moduleManager.LoadModule(m.ModuleName);
                }
                finally
                {
                    // The wait cursor is cleared even if loading throws.
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }

            // Runs whether or not a module was loaded.
            View.AdjustZoomRate();
        }

        private void ChangeOshiraseCallSettei(string str)
        {
            // Only the exact, case-sensitive "TRUE" enables the flag; anything else, including
            // null, disables it.
            if (str == "TRUE")
            {
                IsOshirase = true;
            }
            else
            {
                IsOshirase = false;
            }
        }

        //帳簿データのタブ切り替えたら戻る
        private void ChohyoSentakuChangedEventHandler(Library.Infrastructure.Events.ChohyoSentaku payload)
        {
            //現在見ている画面は帳簿にはないやつか
            if (payload.CurrentViewIsHidden(_selectViewName))
            {
                //利益の内訳に飛ぶようにって
                SetFrontView("KakuteiB", MainViewChangedReason.OldViewCollapsed);
                // Keeps the navi content in step with the forced switch, as SetNaviView does for
                // toolbar switches.
                _ea.GetEvent<ChangeNaviContentEvent>().Publish("KakuteiB");
            }
        }

        //メニューボタンの押せるかどうかの判定制御
		private void ChangeViewControlEventHandler(ChangeViewControl command)
		{
			// Values other than Restrict and Allow leave the flag unchanged.
			switch (command)
			{
				case ChangeViewControl.Restrict:
					IsDisabledChangeView = true;
					break;

				case ChangeViewControl.Allow:
					IsDisabledChangeView = false;
					break;
			}
		}

        //申告者情報リセット
        public void SetMyNumberClear()
        {
            // Takes effect at the next Reload, which consumes the flag.
            IsMyNumberClear = true;
        }
    }
}
