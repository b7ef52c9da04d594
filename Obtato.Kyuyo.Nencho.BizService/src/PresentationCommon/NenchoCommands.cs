/*
 * Gathers the year-end adjustment screen's commands into one object for the views to bind to. The
 * constructor creates every DelegateCommand, each wired to a private handler, and subscribes
 * keyboard and employee-selected handlers on the container's event aggregator. Keyboard shortcuts
 * are routed to the same handlers the commands use. Most handlers resolve services from the Unity
 * container on each call and publish aggregator events. Many of them first publish
 * ShinkokushoClosingEvent so the open screen can close before the next one appears.
 * OriginalViewName and recursionDepth are shared state: the first remembers which view the
 * employee-not-selected screen replaced, so it can be reopened once an employee is chosen, and the
 * second stops nested ShowShinkokushoView calls from logging one display twice.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    ///--------------------------------------------------
    /// <summary>
    /// 年調コマンドクラス
    /// </summary>
    /// <remarks>
    /// 年調画面に使用するコマンドクラス
    /// </remarks>
    /// <history>
    /// 2008/07/03 v1.0.0 新規作成
    /// </history>
    ///--------------------------------------------------
    public class NenchoCommands
    {
        #region フィールド

        /// <summary>
        /// ユニティコンテナ
        /// </summary>
        private IUnityContainer _container;
        // 再帰回数
        private int recursionDepth = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// 元の画面の名称
        /// </summary>
        /// <remarks>
        /// 社員未選択を表示する前の画面の名称
        /// </remarks>
        public string OriginalViewName { get; private set; }

        /// <summary>
        /// 進捗一覧画面を表示する
        /// </summary>
        public DelegateCommand<string> ShowWorkProgressTableCommand { get; private set; }

        /// <summary>
        /// 進捗一覧のフィルタ設定を反映し、進捗一覧画面を表示する
        /// </summary>
        public DelegateCommand<string> ShowWorkProgressTableFilterCommand { get; private set; }

        /// <summary>
        /// 新国税庁形式画面を表示する
        /// </summary>
        public DelegateCommand<string> ShowShinkokushoViewCommand { get; private set; }

        /// <summary>
        /// フィルタ設定を反映した国税庁形式を表示する
        /// </summary>
        public DelegateCommand<string> ShowShinkokushoViewFilterCommand { get; private set; }

        /// <summary>
        /// 年税額を計算する
        /// </summary>
        public DelegateCommand<string> ZeigakuCalculateCommand { get; private set; }

        /// <summary>
        /// フィルタ設定を反映した年税額を計算する
        /// </summary>
        public DelegateCommand<string> ZeigakuCalculateFilterCommand { get; private set; }

        /// <summary>
        /// 操作ガイドを表示する
        /// </summary>
        public DelegateCommand<string> ShowHelpCommand { get; private set; }

        /// <summary>
        /// 指定したノードを選択した操作ガイドを表示する
        /// </summary>
        public DelegateCommand<HelpTopicID> ShowHelpTopicIDCommand { get; private set; }

        /// <summary>
        /// 年調ヘルプで指定したヘルプIDの画面を表示する
        /// </summary>
        public DelegateCommand<ulong> ShowKyuyoHelpIDCommand { get; private set; }

        /// <summary>
        /// ナビゲーションを指定したページを表示する
        /// </summary>
        public DelegateCommand<Type> ShowNaviPageCommand { get; private set; }

        /// <summary>
        /// ナビゲーションの詳細画面を表示する
        /// </summary>
        public DelegateCommand<Type> ShowNaviDetailPageCommand { get; private set; }

        /// <summary>
        /// 給与明細画面以外の指定した画面を表示する
        /// </summary>
        public DelegateCommand<KyuyoViewKind> OpenSpecificViewCommand { get; private set; }

        /// <summary>
        /// 給与の画面をアクティブにする
        /// </summary>
        public DelegateCommand<object> ActivateKyuyoMainUnitCommand { get; private set; }

        /// <summary>
        /// 賞与明細個人別（指定した賞与明細の年調側）を表示する
        /// </summary>
        public DelegateCommand<KyuyoViewKind> OpenSpecific賞与明細個人別ViewCommand { get; private set; }

        /// <summary>
        /// 国税庁印刷フォームを表示する
        /// </summary>
        public DelegateCommand<string> ShowPrintFormCommand { get; private set; }

        /// <summary>
        /// ナビゲーション表示の切り替えを行う
        /// </summary>
        public DelegateCommand<string> SetNaviVisibilityCommand { get; private set; }

        /// <summary>
        /// 画面を大きく表示する
        /// </summary>
        public DelegateCommand<string> ExpandShinkokushoViewCommand { get; private set; }

        /// <summary>
        /// 画面を元に戻す
        /// </summary>
        public DelegateCommand<string> RestoreShinkokushoViewCommand { get; private set; }

        /// <summary>
        /// 年調管理ビューの表示状態を切り替える
        /// </summary>
        public DelegateCommand<string> SetEmployeeSelectorVisibilityCommand { get; private set; }

        /// <summary>
        /// 拡大縮小変更
        /// </summary>
        public DelegateCommand<ScaleKind> ScaleUpDownChangeCommand { get; private set; }

        /// <summary>
        /// 貼紙色選択ユーザ登録
        /// </summary>
        public DelegateCommand<string> AddNewUserFusenCommand { get; private set; }

        /// <summary>
        /// Processのコマンド
        /// </summary>
        public DelegateCommand<string> ProcessStartCommand { get; private set; }

        /// <summary>
        /// ハイパーリンククリック時に指定のブラウザを起動
        /// </summary>
        public DelegateCommand<string> ShowRequestNavigateUriCommand { get; private set; }

        /// <summary>
        /// 年調オンラインマニュアルをヘルプIDから起動
        /// </summary>
        public DelegateCommand<int> ShowWebHelpByHelpIDCommand { get; private set; }

        /// <summary>
        /// 年調オンラインマニュアルをhtml名から起動
        /// </summary>
        public DelegateCommand<string> ShowWebHelpByUrlCommand { get; private set; }

        /// <summary>
        /// 社員選択処理を行うビジネスロジック
        /// </summary>
        protected EmployeeSelectRuleBizLogic EmployeeSelectBiz = new EmployeeSelectRuleBizLogic();

        #endregion

        #region コンストラクタ

        ///--------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">ユニティコンテナ</param>
        /// <remarks>
        /// インスタンスを初期化する。
        /// </remarks>
        /// <history>
        /// 2008/07/03 v1.0.0 新規作成
        /// </history>
        ///--------------------------------------------------
        public NenchoCommands(IUnityContainer container)
        {
            // ユニティコンテナの初期化
            _container = container;
            
            // コマンドの設定
            SetupCommands();

            // デリゲートの登録
            SubscribeEvents();
        }

        /// <summary>
        /// イベントを取得し、デリゲートを登録する
        /// </summary>
        private void SubscribeEvents()
        {
            // イベントアグリゲータの取得
            var eventAggregator = _container.Resolve<IEventAggregator>();

            // キーボードコマンド登録イベント
            eventAggregator.GetEvent<KeyGestureEvent>().Subscribe(KeyGestureEventHandler);

            // 社員選択イベントの購読
            eventAggregator.GetEvent<EmployeeSelectedEvent>().Subscribe(EmployeeSelectedEventHandler);
        } 
        #endregion

        #region 社員選択関連
        /// <summary>
        /// キーボードのコマンドキーのイベントハンドラ
        /// </summary>
        /// <param name="arg"></param>
        private void KeyGestureEventHandler(KeyGestureEventArg arg)
        {
            // ヘルプ:F1
            if (arg.KeyGesture.Key == Key.F1)
            {
                // F1 is matched on the key alone, so F1 with any modifier opens the operation
                // guide. Each matched shortcut returns at once, so at most one action runs per
                // gesture.
                ShowHelp("");
                return;
            }

            // 国税庁形式画面を最大化、元に戻す:Ctrl+M
            if (arg.KeyGesture.Key == Key.M && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                // Ctrl+M uses the same handler as ExpandShinkokushoViewCommand, so every press
                // raises the same ExpandRestoreShinkokushoViewEvent and the listening view decides
                // whether to enlarge or restore.
                ExpandShinkokushoView("");
                return;
            }

            // 印刷画面切替:Ctrl+P
            if (arg.KeyGesture.Key == Key.P && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                // Ctrl+P publishes PrintEvent directly with payload 0 rather than going through
                // ShowPrintForm, so no report name or employee list is supplied on this path.
                _container.Resolve<IEventAggregator>()
                          .GetEvent<PrintEvent>().Publish(0);
                return;
            }

            // フィットに拡大縮小切替:Ctrl+0
            // フィットに拡大縮小切替:Ctrl+NumPad0
            if (arg.KeyGesture.Key == Key.NumPad0 && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                // Modifiers must equal Control exactly, so Ctrl+Shift+0 falls through. WPF reports
                // the keypad 0 and the main-row 0 (Key.D0) as different keys, so both are checked,
                // and both request the Fit scale.
                ScaleUpDownChange(ScaleKind.Fit);
                return;
            }
            if (arg.KeyGesture.Key == Key.D0 && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                ScaleUpDownChange(ScaleKind.Fit);
                return;
            }

            // 拡大に拡大縮小切替:Ctrl+Add
            // 拡大に拡大縮小切替:Ctrl+OemPlus
            if (arg.KeyGesture.Key == Key.Add && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                // Key.Add is the keypad plus and Key.OemPlus the main-keyboard plus; both request
                // ScaleUp.
                ScaleUpDownChange(ScaleKind.ScaleUp);
                return;
            }
            if (arg.KeyGesture.Key == Key.OemPlus && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                ScaleUpDownChange(ScaleKind.ScaleUp);
                return;
            }

            // 縮小に拡大縮小切替:Ctrl+Subtract
            // 縮小に拡大縮小切替:Ctrl+OemMinus
            if (arg.KeyGesture.Key == Key.Subtract && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                // Key.Subtract is the keypad minus and Key.OemMinus the main-keyboard minus; both
                // request ScaleDown.
                ScaleUpDownChange(ScaleKind.ScaleDown);
                return;
            }
            if (arg.KeyGesture.Key == Key.OemMinus && arg.KeyGesture.Modifiers == ModifierKeys.Control)
            {
                ScaleUpDownChange(ScaleKind.ScaleDown);
                return;
            }

            // 前の社員へ移動:F6
            if (arg.KeyGesture.Key == Key.F6)
            {
                // F6 and F7 also ignore modifiers and need no return, because they are the last
                // checks and cannot both match. The EmployeeIterator resolved from the container
                // moves the current employee backward or forward.
                _container.Resolve<EmployeeIterator>().Previous();
            }

            // 次の社員へ移動:F7
            if (arg.KeyGesture.Key == Key.F7)
            {
                _container.Resolve<EmployeeIterator>().Next();
            }
        } 

        /// <summary>
        /// 社員未選択の画面を表示する。
        /// </summary>
        /// <param name="previousViewName"></param>
        /// <history>
        /// 2008/07/07 v1.0.0 新規作成
        /// </history>
        private void ShowEmployeeNotSelectedView(string previousViewName)
        {
            // イベントアグリゲータの取得
            IEventAggregator eventAggregator = _container.Resolve<IEventAggregator>();
            // The not-selected view always receives a null model, since no employee is current; it
            // is shown after the ShinkokushoView frame.
            EmployeeModel model = null;

            // Remembering the replaced view lets EmployeeSelectedEventHandler reopen it once an
            // employee is chosen; ShowShinkokushoView sets this back to null.
            OriginalViewName = previousViewName;
            // 新国税庁形式画面の表示
            ViewUtil.ShowView<int>("ShinkokushoView", 0, eventAggregator);

            // 社員未選択画面の表示
            ViewUtil.ShowView<EmployeeModel>("EmployeeNotSelectedView", model, eventAggregator);
        }

        /// <summary>
        /// 社員のイベントハンドラ
        /// </summary>
        /// <param name="arg"></param>
        /// <history>
        /// 2008/07/07 v1.0.0 新規作成
        /// </history>
        private void EmployeeSelectedEventHandler(EmployeeSelectedEventArg arg)
        {
            // A null model means no employee is selected. The switch happens only when a
            // ShinkokushoView screen is showing that is not already the not-selected view, so a
            // second null selection does not overwrite OriginalViewName with the not-selected
            // view's own name.
            if (arg.EmployeeModel == null)
            {
                // 何らかの画面が表示されている場合
                if (ViewUtil.IsShinkokushoView() && !ViewUtil.CurrentView.Equals("EmployeeNotSelectedView"))
                {
                    ShowEmployeeNotSelectedView(ViewUtil.CurrentView);
                }
            }
            else
            {
                // 国税庁形式画面を切り替える場合
                if (OriginalViewName != null && !ViewUtil.CurrentView.Equals("WorkProgressTableView"))
                {
                    // Example: with view A showing, a null selection stores A and shows the
                    // not-selected view. A later non-null selection reopens A here, and
                    // ShowShinkokushoView resets OriginalViewName to null, so further selections
                    // do nothing here. No restore happens while WorkProgressTableView is current.
                    ShowShinkokushoView(OriginalViewName);
                }
            }
        } 
        #endregion

        #region コマンド設定
        /// <summary>
        /// コマンドを設定する。
        /// </summary>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void SetupCommands()
        {
            // Each command wraps one private handler. Handlers whose parameter is named dummy
            // ignore the argument a binding passes.
            ShowWorkProgressTableCommand = new DelegateCommand<string>(ShowWorkProgressTable);
            ShowWorkProgressTableFilterCommand = new DelegateCommand<string>(ShowWorkProgressTableFilter);
            ShowShinkokushoViewCommand = new DelegateCommand<string>(ShowShinkokushoView);
            // This command maps to ShowFilterShinkokushoViews, which applies an employee-count
            // filter before showing the view.
            ShowShinkokushoViewFilterCommand = new DelegateCommand<string>(ShowFilterShinkokushoViews);
            ZeigakuCalculateCommand = new DelegateCommand<string>(ZeigakuCalculate);
            ZeigakuCalculateFilterCommand = new DelegateCommand<string>(ZeigakuCalculateFilter);
            ShowHelpCommand = new DelegateCommand<string>(ShowHelp);
            ShowHelpTopicIDCommand = new DelegateCommand<HelpTopicID>(ShowHelpTopicID);
            ShowKyuyoHelpIDCommand = new DelegateCommand<ulong>(ShowKyuyoHelpID);
            ShowNaviPageCommand = new DelegateCommand<Type>(ShowNaviPage);
            ShowNaviDetailPageCommand = new DelegateCommand<Type>(ShowNaviDetailPage);
            OpenSpecificViewCommand = new DelegateCommand<KyuyoViewKind>(OpenSpecificView);
            OpenSpecific賞与明細個人別ViewCommand = new DelegateCommand<KyuyoViewKind>(OpenSpecific賞与明細個人別View);
            ShowPrintFormCommand = new DelegateCommand<string>(ShowPrintForm);
            SetNaviVisibilityCommand = new DelegateCommand<string>(SetNaviVisibility);
            ExpandShinkokushoViewCommand = new DelegateCommand<string>(ExpandShinkokushoView);
            RestoreShinkokushoViewCommand = new DelegateCommand<string>(RestoreShinkokushoView);
            SetEmployeeSelectorVisibilityCommand = new DelegateCommand<string>(SetEmployeeSelectorVisibility);
            ScaleUpDownChangeCommand = new DelegateCommand<ScaleKind>(ScaleUpDownChange);
            AddNewUserFusenCommand = new DelegateCommand<string>(AddNewUserFusen);
            ProcessStartCommand = new DelegateCommand<string>(ProcessStart);
            // ShowRequestNavigateUri is static; the method group still converts to the command's
            // delegate.
            ShowRequestNavigateUriCommand = new DelegateCommand<string>(ShowRequestNavigateUri);
            ShowWebHelpByHelpIDCommand = new DelegateCommand<int>(ShowWebHelpByHelpID);
            ShowWebHelpByUrlCommand = new DelegateCommand<string>(ShowWebHelpByUrl);

            // ActivateKyuyoMainUnit takes no parameter, so a lambda discards the command argument.
            ActivateKyuyoMainUnitCommand = new DelegateCommand<object>(o => ActivateKyuyoMainUnit());
        }
        #endregion
        #region 各画面表示処理

        /// <summary>
        /// 進捗一覧を表示する
        /// </summary>
        /// <param name="dummy"></param>
        /// <remarks>
        /// 進捗一覧を表示する
        /// </remarks>
        /// <history>
        /// 2008/07/14 v1.0.0 新規作成
        /// </history>
        private void ShowWorkProgressTable(string dummy)
        {
            // ログ出力レベルがTraceの時のみ動作
            PerformanceLogger.StartTime("進捗一覧");

            var eventAggregator = _container.Resolve<IEventAggregator>();
            // Closing is published before the switch, so the open screen runs its closing work
            // before WorkProgressTableView replaces it.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);
            ViewUtil.ShowView<int>("WorkProgressTableView", 0, eventAggregator);
        }

        /// <summary>
        /// Clears every filter on the IEmployeeSelector resolved from the container and keeps only
        /// FusenFilter items for the given condition, then opens the progress table.
        /// </summary>
        private void ShowWorkProgressTableFilter(string conditionId)
        {
            var fusenUtil = new FusenFilterUtil();
            var labelModels = _container.Resolve<LabelFilterModelCollection>();
            var selector = _container.Resolve<IEmployeeSelector>();

            // 進捗一覧フィルタを全部取ってくる
            var fusenFilterItems = fusenUtil.GeneteAllFusenFilter(labelModels);

            // 進捗一覧フィルタ以外を外して、進捗一覧フィルタ条件をセットしていく
            selector.RemoveAllFilters();
            var fusenFilter = selector.GetFilter<FusenFilter>(true);
            foreach (var key in fusenFilterItems.Keys)
            {
                // Only keys whose SystemCode equals conditionId are added. For example,
                // conditionId "X" with keys coded "X" and "Y" adds only the "X" item. If none
                // match, the FusenFilter gets no items and no other filters remain.
                if (key.SystemCode == conditionId)
                {
                    fusenFilter.FusenFilterItems.Add(new FusenFilterItem(labelModels, key));
                }
            }

            // String.Empty is passed because ShowWorkProgressTable ignores its argument.
            ShowWorkProgressTable(String.Empty);
        }

        /// <summary>
        /// 新国税庁形式画面を表示する。
        /// </summary>
        /// <param name="viewName"></param>
        /// <history>
        /// 2008/07/05 v1.0.0 新規作成
        /// </history>
        private void ShowShinkokushoView(string viewName)
        {
            // ログ出力レベルがTraceの時のみ動作
            PerformanceLogger.StartTime(viewName + ":画面起動");
            // Both timers put the view name in their label, so measurements for different views
            // can be told apart.
            NPerformanceLogger.StartTime(viewName + ":" + "ShowShinkokushoView");

            //Mergeの計測用に呼ばれるとき＋１する
            recursionDepth++;

            // イベントアグリゲータの取得
            var eventAggregator = _container.Resolve<IEventAggregator>();

            // The manager is used below only when the current screen is not a ShinkokushoView
            // screen, to supply employees for automatic selection.
            var manager = _container.Resolve<IEmployeeModelManager>();

            // Clearing this consumes any pending restore from the not-selected view, so a later
            // employee selection no longer reopens an older view.
            OriginalViewName = null;

            // 新国税庁形式画面を開くとき
            // 閉じるときの処理
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);

            // 現在選択している社員モデルを取得するイテレータ
            var iterator = _container.Resolve<EmployeeIterator>();
            EmployeeModel model;

            // Inside ShinkokushoView the employee the iterator already points to is kept. Coming
            // from another screen, EmployeeSelectBiz picks one from the default selector's
            // employees. Either result is checked for null below.
            if (ViewUtil.IsShinkokushoView())
            {
                model = iterator.CurrentEmployeeModel;
            }
            else
            { 
                // 社員を自動選択する
                model = EmployeeSelectBiz.GetSelectEmployee(iterator, manager.GetEmployeeModelsByDefaultSelector());
                
            }

            // For a target view that IsShinkokushoView(viewName, true) accepts, a missing employee
            // diverts to the not-selected screen, which records viewName for a later restore.
            // Other targets are shown even with a null model.
            if (ViewUtil.IsShinkokushoView(viewName, true))
            {
                if (model != null)
                {
                    // 新国税庁形式画面の表示
                    ViewUtil.ShowView<int>("ShinkokushoView", 0, eventAggregator);

                    // 指定した画面の切り替え
                    ViewUtil.ShowView<EmployeeModel>(viewName, model, eventAggregator);
                }
                else
                {
                    // 社員未選択の画面を表示する
                    ShowEmployeeNotSelectedView(viewName);
                }
            }
            else
            {
                // 新国税庁形式画面の表示
                ViewUtil.ShowView<int>("ShinkokushoView", 0, eventAggregator);

                // 指定した画面の切り替え
                ViewUtil.ShowView<EmployeeModel>(viewName, model, eventAggregator);
            }

            // recursionDepth rises on entry and falls on exit, so it exceeds 1 only when this
            // method is entered again before an earlier call returns. Only the outermost call
            // writes the operation log. Example: the outer call is at depth 1; a nested call at
            // depth 2 skips logging and drops back to 1; the outer call then logs.
            if (recursionDepth <= 1)
            {
                OperationLogger.WriteDispNenchoViewLog(viewName);
            }

            recursionDepth--;
            // The clamp holds the counter at zero or above, so the depth test above never sees a
            // negative count.
            recursionDepth = recursionDepth < 0 ? 0 : recursionDepth;
        }

        /// <summary>
        /// Sets an employee-count filter for viewName on the EmployeeSelector resolved from the
        /// container, then opens the view with that filter in place.
        /// </summary>
        private void ShowFilterShinkokushoViews(string viewName)
        {
            // フィルタを設置
            FilterBizLogic.SetupEmployeeCountFilter(_container.Resolve<EmployeeSelector>(), viewName);
            ShowShinkokushoView(viewName);
        }

        /// <summary>
        /// 年税額が未計算の社員を取得します
        /// </summary>
        private IEnumerable<EmployeeModel> GetNotTaxCalculatedEmployees()
        {
            // A new EmployeeSelector is built here instead of resolving one from the container, so
            // the filter set below applies only to this selector.
            var selector = new EmployeeSelector(_container);
            var filter = selector.GetFilter<TaxCalculationStatusFilter>(true);
            // HasTaxCalculated = false keeps employees whose annual tax is not yet computed. That
            // list becomes InitialSelectingEmployees for the calculation module.
            filter.HasTaxCalculated = false;
            return _container.Resolve<IEmployeeModelManager>().GetEmployeeModelsBySelector(selector);
        }

        /// <summary>
        /// 年税額の計算処理を呼ぶ
        /// </summary>
        /// <param name="dummy"></param>
        private void ZeigakuCalculate(string dummy)
        {
            NPerformanceLogger.StartTime("年税額を算出する:画面表示");

            var eventAggregator = _container.Resolve<IEventAggregator>();

            // Closing is published before the calculation request, so the open screen closes
            // before the calculation module is notified with the main window as owner.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);

            // 未計算者をセットして年調年税計算モジュールに通知
            eventAggregator.GetEvent<ZeigakuCalculatingEvent>().Publish(new ZeigakuCalculatingEventArg
            {
                Owner = Application.Current.MainWindow,
                InitialSelectingEmployees = GetNotTaxCalculatedEmployees()
            });
        }

        /// <summary>
        /// 年税額を計算するためのフィルタを設定して、年税額計算処理を呼ぶ
        /// </summary>
        /// <param name="dummy"></param>
        private void ZeigakuCalculateFilter(string dummy)
        {
            // Unlike GetNotTaxCalculatedEmployees, this changes the selector resolved from the
            // container. Every existing filter is removed and only the not-calculated filter is
            // set, then the same request as ZeigakuCalculate is published.
            var selector = _container.Resolve<EmployeeSelector>();
            // 未計算者
            selector.RemoveAllFilters();
            selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = false;
            ZeigakuCalculate(dummy);
        }

        /// <summary>
        /// 指定したページを表示する。
        /// </summary>
        /// <param name="pageType"></param>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void ShowNaviPage(Type pageType)
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();

            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);
            // Events go out in a fixed order: close the current screen, save the navigation
            // setting with the page type, then show the page.
            eventAggregator.GetEvent<SaveNaviConfigEvent>().Publish(new SaveNaviConfigEventArg { PageType = pageType });
            eventAggregator.GetEvent<ShowNaviPageEvent>().Publish(pageType);
        }

        /// <summary>
        /// 詳細選択画面を表示する。
        /// </summary>
        /// <param name="pageType"></param>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void ShowNaviDetailPage(Type pageType)
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();

            // Unlike ShowNaviPage, no SaveNaviConfigEvent is published, so the detail page is not
            // written to the navigation settings.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);
            eventAggregator.GetEvent<ShowNaviDetailPageEvent>().Publish(pageType);
        }

        /// <summary>
        /// 給与の画面をアクティブにする
        /// </summary>
        private void ActivateKyuyoMainUnit()
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();
            var model = _container.Resolve<SystemModel>();

            // Closing is published before SystemModel takes over, so the current screen closes
            // before the Kyuyo side is activated.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);
            model.ActivateKyuyoMainUnit();
        }

        /// <summary>
        /// 特定の給与明細画面を表示する。
        /// </summary>
        /// <param name="kind"></param>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void OpenSpecificView(KyuyoViewKind kind)
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();
            var model = _container.Resolve<SystemModel>();

            // Same close-then-delegate order as ActivateKyuyoMainUnit, with the requested
            // KyuyoViewKind passed through to SystemModel.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);
            model.OpenSpecificView(kind);
        }
        /// <summary>
        /// 特定の賞与明細個人別を表示する。
        /// </summary>
        /// <param name="kind">明細種別</param>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void OpenSpecific賞与明細個人別View(KyuyoViewKind kind)
        {
            // No closing event is published on this path. The false argument goes to
            // IKyuyoService.OpenSpecificView unchanged. Only a NO_BONUS_AVAILABLE result is acted
            // on, by showing MSG022; any other result is ignored.
            var retv = _container.Resolve<IKyuyoService>().OpenSpecificView(kind, false);
            if (OpenViewResult.NO_BONUS_AVAILABLE == retv)
            {
                // 指定した明細が存在しない場合はメッセージを表示する
                MessageUtil.MSG022();
            }
        }

        /// <summary>
        /// 国税庁印刷画面を表示する。
        /// </summary>
        /// <param name="reportName"></param>
        /// <history>
        /// 2008/07/14 v1.0.0 新規作成
        /// </history>
        private void ShowPrintForm(string reportName)
        {
            // ログ出力レベルがTraceの時のみ動作
            PerformanceLogger.StartTime(reportName + ":印刷画面起動");
            // Uses the same timer-label scheme as ShowShinkokushoView, keyed by report name.
            NPerformanceLogger.StartTime(reportName + ":" + "ShowPrintForm");

            // イベントアグリゲータの取得
            var eventAggregator = _container.Resolve<IEventAggregator>();

            // Print targets every employee returned by the default selector, not only the current
            // one.
            var manager = _container.Resolve<IEmployeeModelManager>();

            // 新国税庁形式画面を開くとき
            // 閉じるときの処理
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);

            // 全社員を取得
            var models = manager.GetEmployeeModelsByDefaultSelector();

            // 新国税庁形式画面の表示
            eventAggregator.GetEvent<ShinkokushoModuleInitializingEvent>().Publish(0);

            // ToArray takes a fixed snapshot of the employees at this point for the print frame.
            // ShinkokushoModuleInitializingEvent is published just before this request.
            eventAggregator.GetEvent<ShowPrintFrameEvent>().Publish(new ShowPrintFrameEventArg { FormName = reportName, PrintEmployeeModels = models.ToArray() });
        }

        /// <summary>
        /// ナビゲーションの表示切り替えを行う
        /// </summary>
        /// <param name="bFlag"></param>
        private void SetNaviVisibility(string bFlag)
        {
            // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false for
            // null. Any other text throws FormatException, so the bound parameter must be one of
            // those words.
            _container.Resolve<IEventAggregator>()
                .GetEvent<ChangeNaviVisibilityEvent>()
                .Publish(Convert.ToBoolean(bFlag));
        }

        /// <summary>
        /// 画面を大きく表示する
        /// </summary>
        /// <param name="dummy"></param>
        private void ExpandShinkokushoView(string dummy)
        {
            // Expand and restore publish the identical event with payload 0, so both commands have
            // the same effect here and the listening view decides which state follows.
            _container.Resolve<IEventAggregator>()
                .GetEvent<ExpandRestoreShinkokushoViewEvent>().Publish(0);
        }

        /// <summary>
        /// 画面を元に戻す
        /// </summary>
        /// <param name="dummy"></param>
        private void RestoreShinkokushoView(string dummy)
        {
            _container.Resolve<IEventAggregator>()
                .GetEvent<ExpandRestoreShinkokushoViewEvent>().Publish(0);
        }

        /// <summary>
        /// 年調管理ビューの表示状態を切り替える
        /// </summary>
        /// <param name="bFlag"></param>
        private void SetEmployeeSelectorVisibility(string bFlag)
        {
            // Parses the flag by the same Convert.ToBoolean rules as SetNaviVisibility.
            _container.Resolve<IEventAggregator>()
                .GetEvent<EmployeeSelectorVisibilityEvent>()
                .Publish(Convert.ToBoolean(bFlag));
        }

        /// <summary>
        /// 操作ガイドを表示する。
        /// </summary>
        /// <param name="dummy"></param>
        /// <history>
        /// 2008/07/11 v1.0.0 新規作成
        /// </history>
        private void ShowHelp(string dummy)
        {
            // Publishes with payload 0 and no topic; ShowHelpTopicID is the path that names a
            // topic.
            _container.Resolve<IEventAggregator>().GetEvent<ShowHelpEvent>().Publish(0);
        }

        /// <summary>
        /// 操作ガイドを表示する。
        /// </summary>
        /// <param name="helpTopicID">操作ガイドのトピックを指定するためのID</param>
        private void ShowHelpTopicID(HelpTopicID helpTopicID)
        {
            // Goes straight to the HelpManager singleton without the event aggregator.
            HelpManager.Instance.ShowHelp(helpTopicID);
        }

        /// <summary>
        /// 年調ヘルプで指定したヘルプIDの画面を表示する
        /// </summary>
        /// <param name="helpID">年調ヘルプのヘルプID</param>
        private void ShowKyuyoHelpID(ulong helpID)
        {
            HelpManager.Instance.ShowKyuyoHelp(helpID);
        }

        /// <summary>
        /// 国税庁形式画面を拡大縮小変更を指示する。
        /// </summary>
        /// <param name="kind"></param>
        private void ScaleUpDownChange(ScaleKind kind)
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();

            // The chosen ScaleKind travels in the event argument: Fit, ScaleUp or ScaleDown from
            // the shortcuts above, or any value bound to ScaleUpDownChangeCommand.
            var eventEventArg = new ScaleUpDownChangeEventArg();

            // 国税庁形式画面を拡大縮小変更するように指示する
            eventEventArg.ScaleKindValue = kind;
            eventAggregator.GetEvent<ScaleUpDownChangeEvent>().Publish(eventEventArg);
        }

        /// <summary>
        /// 貼紙色選択ユーザ登録の処理
        /// </summary>
        /// <param name="dummy"></param>
        private void AddNewUserFusen(string dummy)
        {
            var eventAggregator = _container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<AddNewUserFusenEvent>()
                .Publish(0);
        }

        /// <summary>
        /// Processのコマンド
        /// </summary>
        /// <param name="param"></param>
        private void ProcessStart(string param)
        {
            // File.Exists returns false for null, empty or malformed paths and for directories, so
            // those arguments are dropped without any message. Only an existing file reaches
            // Process.Start.
            if (File.Exists(param))
            {
                Process.Start(param);
            }
        }
        /// <summary>
        /// ハイパーリンククリック時に指定のブラウザを起動するコマンド
        /// </summary>
        /// <param name="uri"></param>
        public static void ShowRequestNavigateUri(string uri)
        {
            // Any exception from building or starting the process is caught and discarded, so a
            // failed link click produces no message.
            try
            {
                Process.Start(new ProcessStartInfo(uri));
            }
            catch
            {
            }
        }

        /// <summary>
        /// ヘルプIDから年調オンラインマニュアルのhtmlを起動するコマンド
        /// </summary>
        /// <param name="helpID">起動するhtmlのヘルプID</param>
        private void ShowWebHelpByHelpID(int helpID)
        {
            // Opening the web manual is delegated to IKyuyoService, resolved on each call, with
            // the ID passed through unchanged.
            var eventAggregator = _container.Resolve<IKyuyoService>();
            eventAggregator.ShowWebHelpByHelpID(helpID);
        }

        /// <summary>
        /// 年調オンラインマニュアルのhtmlを起動するコマンド
        /// </summary>
        /// <param name="url">起動するhtmlの名前</param>
        private void ShowWebHelpByUrl(string url)
        {
            // The html name is passed through unchanged to IKyuyoService.
            var eventAggregator = _container.Resolve<IKyuyoService>();
            eventAggregator.ShowWebHelpByUrl(url);
        }
        #endregion
    }
}
