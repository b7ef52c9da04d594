/*
 * Presenter for the compact employee grid and its sort/filter bar, used next to the Shinkokusho
 * screens. It creates an EmployeeGridPresenter, then reacts to save, data-change, fusen, iteration
 * and view-change events. _isInitialized is set only when a Shinkokusho view change loads the
 * grid. It is cleared whenever an event arrives outside a Shinkokusho view, so the next entry
 * loads the grid again. Per-row refreshes and employee stepping are ignored while it is false.
 * DoAfterViewLoaded must run before the grid presenter has a view to draw into.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable
{
    public class MiniEmployeeTablePresenter : KyuyoPresenterBase<int, IMiniEmployeeTableView>
    {
        /// <summary>
        /// Chooses which status column SetGridColumnType shows beside the name; None shows only the
        /// name column.
        /// </summary>
        public enum ColumnType
        {
            None,
            Fuyo,
            Hoken,
            Kihaisho,
            Jutaku,
            Zenshoku,
            KojinBetsu
        }

        private bool _isInitialized;
        private IUnityContainer _container;
        private EmployeeGridPresenter _employeeGridPresenter;
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;
        private IEventAggregator _eventAggregator;
        private NenchoCommands _nenchoCommands;
        /// <summary>
        /// Set by ViewChangedHandler just before Initialize; until then Initialize loads the grid
        /// with null.
        /// </summary>
        private EmployeeModel _initialSelectedEmployee;

        public MiniEmployeeTablePresenter(IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator)
            : base("EmployeeSelectTableViewRegion", "EmployeeSelectTableView", regionManager, eventAggregator)
        {
            this._container = container;
            this._eventAggregator = eventAggregator;
            _sortFilterBarViewModel = new EmployeeSortFilterBarViewModel(_container);
            this._nenchoCommands = this._container.Resolve<NenchoCommands>();

            // 表示対象者選択(EmployeeDataGridはMiniTableモード)
            this._employeeGridPresenter = new EmployeeGridPresenter(_container,
                _container.Resolve<IEmployeeSelector>(),
                eventAggregator,
                _nenchoCommands,
                new EmployeeGridStyle()
                {
                    CanModifyEmployeeIterator = true,
                    DoReactSelectorChangingByDataUpdate = false,
                });

            // Keeps the filter bar's employee count equal to the grid's rows whenever sort or
            // filter settings change.
            _employeeGridPresenter.SortFilterViewModel.SortFilterChanged += new EmployeeSelectorUpdateEventHandler(SortFilterViewModel_SortFilterChanged);

            // 年調案件が一件保存されたらサブビューを再描画
            this._eventAggregator.GetEvent<ShinkokushoSavedEvent>().Subscribe(
                HandleEventWithDataSaved
                );

            // 各社員情報だとEmployeeModelを書き換えた場合には、再描画する
            // PresenterでSubscribeする。
            this._eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(
                DataModifiedEventHandler
            );

            // 「申告書受領」切り替え
            this._eventAggregator.GetEvent<FusenModelModifiedEvent>().Subscribe(
                LabelFilterModifiedEventHandler
            );

            this._eventAggregator.GetEvent<EmployeeIteratedEvent>().Subscribe(
                EmployeeIteratedEventHandler
                );

            // 画面切り替え時に、グリッドの列を切り替える
            this._eventAggregator.GetEvent<ChangeViewEvent<EmployeeModel>>().Subscribe(
                ViewChangedHandler);

            // 年調業務画面外では更新させない
            this._eventAggregator.GetEvent<ChangeViewEvent<int>>().Subscribe(
                ViewChangedToNotShinkokushoHandler);

        }

        /// <summary>
        /// Only the event aggregator reaches the base. No subscriptions are made and every field
        /// stays null, so a derived class must override GetEmployeeGridColumnViewModel for
        /// SetGridColumnType to work.
        /// </summary>
        protected MiniEmployeeTablePresenter(IEventAggregator eventAggregator)
            : base("", "", null, eventAggregator)
        { }


        public override void Initialize()
        {
            _employeeGridPresenter.LoadData(_initialSelectedEmployee);
        }

        // ミニテーブル(TableView)を更新
        public override void Load()
        {
            // The argument is a dummy. Outside a Shinkokusho view the reload is skipped, but the
            // count on the next line is still copied from the current grid items.
            HandleEventWithReloadEmployees(0);
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;
        }

        public override void DoAfterViewLoaded()
        {
            // The grid gets its view before the filter bar is set up.
            _employeeGridPresenter.SetView(View.GetEmployeeGridView());
            SetEmployeeSortFilterBar();
        }

        private void SetEmployeeSortFilterBar()
        {
            var view = View.GetEmployeeSortFilterBarView();
            // Removing before adding keeps exactly one subscription when DoAfterViewLoaded runs
            // more than once.
            view.EmployeeReloadRequired -= filterBarView_EmployeeReloadRequired;
            view.EmployeeReloadRequired += filterBarView_EmployeeReloadRequired;
            View.GetEmployeeSortFilterBarView().Initialize(_sortFilterBarViewModel, _container.Resolve<IEmployeeSelector>());
        }

        private void filterBarView_EmployeeReloadRequired(object sender, EventArgs e)
        {
            Load();
        }

        protected void SetGridColumnType(ColumnType columnType)
        {
            // Every column flag is reset first, so only the columns for columnType remain. For
            // example, Hoken leaves the name and HokenryoKojo status columns, KojinBetsu turns on
            // both the adjustment and NenchoTaisho columns, and None leaves only the name column.
            var grid = GetEmployeeGridColumnViewModel();
            grid.DoShowCodeColumn = false;
            grid.DoShowCommandButton = false;
            grid.DoShowEntranceDateColumn = false;
            grid.DoShowFusenColumn = false;
            grid.DoShowRetirementDateColumn = false;
            grid.DoShowSelectColumn = false;
            grid.DoShowTaxCalculationColumn = false;
            grid.DoShowNameColumn = true;

            grid.DoShowAdjustmentColumn = columnType == ColumnType.KojinBetsu;
            grid.DoShowFuyoStatusColunn = columnType == ColumnType.Fuyo;
            grid.DoShowHokenryoKojoStatusColumn = columnType == ColumnType.Hoken;
            grid.DoShowKihaishoKojoStatusColumn = columnType == ColumnType.Kihaisho;
            grid.DoShowJutakuLoanStatusColumn = columnType == ColumnType.Jutaku;
            grid.DoShowZenshokuStatusColumn = columnType == ColumnType.Zenshoku;
            grid.DoShowNenchoTaishoColumn = columnType == ColumnType.KojinBetsu;
        }

        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            // Marks the grid for a fresh load on the next Shinkokusho view change.
            if (!ViewUtil.IsShinkokushoView())
            {
                this._isInitialized = false;
                return;
            }

            // FuyoEnsureChanged, or any change from NenzeigakuDialogView, reloads the whole grid.
            // JuminName from NenchoMeisaiIchiranView refreshes only the current employee's row.
            // Every other combination is ignored.
            if (args.Modifier == DataModifier.FuyoEnsureChanged || args.ViewName == "NenzeigakuDialogView")
            {
                Load();
            }
            else if (args.Modifier == DataModifier.JuminName && args.ViewName == "NenchoMeisaiIchiranView")
            {
                var currentEmp = _container.Resolve<EmployeeIterator>().CurrentEmployeeModel;
                HandleEventWithDataSaved(currentEmp);
            }
        }

        private void HandleEventWithReloadEmployees(int dummy)
        {
            if (!ViewUtil.IsShinkokushoView())
            {
                this._isInitialized = false;
                return;
            }
            _employeeGridPresenter.LoadData(null); // Nullを渡すことで、再度現在の社員番号で初期化

        }

        // 各社員情報だとEmployeeModelを書き換えた場合には、再描画する
        private void HandleEventWithDataSaved(EmployeeModel changedEmployee)
        {
            // A null employee is ignored. Before the first Shinkokusho view change has loaded the
            // grid, nothing is refreshed.
            if (changedEmployee == null)
            { return; }
            if (this._isInitialized)
            {
                _employeeGridPresenter.NotifyFusenChanged(changedEmployee.Id);
                _employeeGridPresenter.NotifyShinkokushoProgressChanged(changedEmployee.Id);
                _employeeGridPresenter.NotifyNenchoTaishoChanged(changedEmployee.Id);
            }
        }

        private void LabelFilterModifiedEventHandler(FusenModelModifiedEventArg arg)
        {
            if (this._isInitialized)
            {
                _employeeGridPresenter.NotifyAllFusenChanged();
            }
        }

        private void EmployeeIteratedEventHandler(EmployeeIteratedEventArg arg)
        {
            if (this._isInitialized)
            {
                // Any direction other than Next selects the previous employee.
                if (arg.Direction == EmployeeIteratedEventArg.DirectionType.Next)
                {
                    _employeeGridPresenter.SelectNextEmployee();
                }
                else
                {
                    _employeeGridPresenter.SelectPreviousEmployee();
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on view name. Any other name, including null, gives None.
        /// </summary>
        public static ColumnType ToColumnType(String viewName)
        {
            switch (viewName)
            {
                case "FuyokojoView":
                    return ColumnType.Fuyo;
                case "HokenryoKojoView":
                    return ColumnType.Hoken;
                case "KihaishoKojoView":
                    return ColumnType.Kihaisho;
                case "JutakuLoanView":
                    return ColumnType.Jutaku;
                case "ZenshokuView":
                    return ColumnType.Zenshoku;
                case "NenchoMeisaiKojinView":
                    return ColumnType.KojinBetsu;
                default:
                    return ColumnType.None;
            }
        }

        // タブ切り替え時は各画面用のグリッドを調整
        protected void ViewChangedHandler(ChangeViewEventArg<EmployeeModel> eventArgs)
        {
            if (!ViewUtil.IsShinkokushoView(eventArgs.ViewName, true))
            {
                this._isInitialized = false;
                return;
            }

            // 社員未選択のとき、Shinkokusho側GridColを記憶
            var viewName = eventArgs.ViewName == "EmployeeNotSelectedView" ? _nenchoCommands.OriginalViewName : eventArgs.ViewName;
            var columnType = ToColumnType(viewName);
            SetGridColumnType(columnType);

            // Columns change on every Shinkokusho tab switch, but the grid is loaded only on the
            // first switch after the flag was cleared, using that event's employee.
            if (!this._isInitialized)
            {
                this._initialSelectedEmployee = eventArgs.PresenterArg;
                this.Initialize();
                // TableViewの初期化を行っているEventハンドラ
                this._isInitialized = true;
            }
        }

        protected void ViewChangedToNotShinkokushoHandler(ChangeViewEventArg<int> eventArgs)
        {
            // Acts only when the current view is not a Shinkokusho view: it reloads with the
            // current employee, syncs the count, and clears the flag. Inside a Shinkokusho view it
            // does nothing.
            if (!ViewUtil.IsShinkokushoView())
            {
                // CommandButton系以外の為Load()は認めない
                this._employeeGridPresenter.LoadData(null);
                _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;

                this._isInitialized = false;
                return;
            }
        }

        /// <summary>
        /// Virtual so the column model that SetGridColumnType edits can come from elsewhere, for
        /// example from a class built with the protected constructor.
        /// </summary>
        protected virtual EmployeeGridColumnViewModel GetEmployeeGridColumnViewModel()
        {
            return this._employeeGridPresenter.GridColumnViewModel;
        }

        private void SortFilterViewModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;
        }
    }
}
