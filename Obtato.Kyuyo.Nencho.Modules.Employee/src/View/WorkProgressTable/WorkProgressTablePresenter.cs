/*
 * Presenter for the work progress table screen. It builds an EmployeeGridPresenter with its own
 * grid style, links the sort/filter bar, the department pane and the fusen pane, and reloads the
 * grid in response to aggregated events. Each activation runs Load and then initializes the two
 * pane presenters; once the view has loaded, the grid and the filter bar are attached to their
 * view parts. Data, employee, master data and fusen events are subscribed in the constructor but
 * acted on only while the view is active. After each reload and each sort/filter change, the bar's
 * filtered employee count is set from the grid's item count.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Department;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.WorkProgressTable
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "できるだけ、疎結合を保つべきだが、コード量が多い場合はもう少し粗い結合を許す場合もある")]
    public class WorkProgressTablePresenter : KyuyoPresenterBase<int, IWorkProgressTableView>
    {
        private IUnityContainer _container;
        private EmployeeGridPresenter _employeeGridPresenter;
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;
        private DepartmentViewPresenter _departmentViewPresenter;
        private FusenViewPresenter _fusenViewPresenter;
        private IEventAggregator _eventAggregator;


        public WorkProgressTablePresenter(IUnityContainer container, IEventAggregator eventAggregator, IRegionManager regionManager,
            DepartmentViewPresenter departmentViewPresenter, FusenViewPresenter fusenViewPresenter)
            : base("ShinkokushoFrameRegion", "WorkProgressTableView", regionManager, eventAggregator)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _departmentViewPresenter = departmentViewPresenter;
            _fusenViewPresenter = fusenViewPresenter;

            // This bar model is separate from the grid presenter's own SortFilterViewModel; its
            // FilteredEmployeeNum is kept in step by hand after every reload.
            _sortFilterBarViewModel = new EmployeeSortFilterBarViewModel(_container);
            _employeeGridPresenter = new EmployeeGridPresenter(
                _container, _container.Resolve<IEmployeeSelector>(), eventAggregator,
                _container.Resolve<NenchoCommands>(),
                new EmployeeGridStyle()
                {
                    CanModifyEmployeeIterator = false,
                    DoHoldCheckStatusWhenSortFilterChanged = true
                }
            );
            // Keeps the bar's count matching the grid whenever the grid's sort or filter changes.
            _employeeGridPresenter.SortFilterViewModel.SortFilterChanged += SortFilterViewModel_SortFilterChanged;
            // EmployeeLoadedEvent carries an int that the handler passes on but never reads.
            _eventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(this.EmployeeAndNenchoInfoModifiedEventHandler);
            _eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModifiedEventHandler);
            _eventAggregator.GetEvent<FusenModelModifiedEvent>()
                .Subscribe(LabelFilterModifiedEventHandler);
            _eventAggregator.GetEvent<MasterDataUpdatingEvent>().Subscribe(this.MasterDataUpdateEventHandler);
        }

        #region Overrride Method
        public override void Initialize()
        {
        }

        /// <summary>
        /// データのロード
        /// </summary>
        public override void Load()
        {
            _employeeGridPresenter.LoadData(null);
            // The count is read only after LoadData, so it matches the reloaded items.
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;
        }

        protected override void DoBeforeActivate()
        {
        }

        /// <summary>
        /// 表示ターゲットになった後、ViewPresenterの初期設定を行う
        /// </summary>
        protected override void DoAfterActivate()
        {
            // Load runs first, before the department and fusen presenters are initialized, on
            // every activation.
            Load();
            _departmentViewPresenter.Initialize();
            _fusenViewPresenter.Initialize();
        }

        /// <summary>
        /// Viewを表示後、Viewの初期設定を行う
        /// </summary>
        /// <remarks>
        /// Presenterは、Viewの中の個々の部分品を何も意識しない。Presenter要否の判定が煩雑になるため。
        /// だから、Load以外のすべての初期化処理はここで行うべき。
        /// </remarks>
        public override void DoAfterViewLoaded()
        {
            // This needs View, so it waits until the view has loaded rather than running at
            // activation.
            _employeeGridPresenter.SetView(View.GetEmployeeGridView());
            _employeeGridPresenter.SetSelectionOfGrid(-1);
            SetEmployeeSortFilterBar();
        }
        #endregion

        /// <summary>
        /// 従業員の絞込み・並べ替えClass viewの設定
        /// </summary>
        private void SetEmployeeSortFilterBar()
        {
            IEmployeeSortFilterBarView filterBarView = View.GetEmployeeSortFilterBarView();
            // Removing the handler before adding it leaves exactly one subscription, even if this
            // runs more than once; removing a handler that is not attached does nothing.
            filterBarView.EmployeeReloadRequired -= new EmployeeReloadRequiredEventHandler(filterBarView_EmployeeReloadRequired);
            filterBarView.EmployeeReloadRequired += new EmployeeReloadRequiredEventHandler(filterBarView_EmployeeReloadRequired);
            filterBarView.Initialize(_sortFilterBarViewModel, _container.Resolve<IEmployeeSelector>());
        }

        private void filterBarView_EmployeeReloadRequired(object sender, EventArgs e)
        {
            // Reloads while keeping check marks, then refreshes the bar's count from the new item
            // count.
            _employeeGridPresenter.ReloadWithHoldCheckStatus();
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;
        }

        #region Shunin ViewPresenter Group
        /// <summary>
        /// 従業員or年調ユニットデータの更新に伴う従業員情報の再読み込み
        /// 従業員or年調ユニット登録・削除時に発生する。
        /// </summary>
        /// <param name="args">データ変更の情報</param>
        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            // Every Payroll change triggers a reload, but a Nencho change does so only when
            // ViewName is null. For example, a Nencho change with ViewName set causes no reload,
            // and other modifiers are ignored.
            if (args.Modifier == DataModifier.Payroll)
            {
                // 従業員登録
                HandleEventWithReloadEmployees(0);
            }
            else if (args.Modifier == DataModifier.Nencho && args.ViewName == null)
            {
                // 年調削除
                HandleEventWithReloadEmployees(0);
            }
        }

        /// <summary>
        /// 従業員データが更新されたら従業員再ロード
        /// </summary>
        /// <param name="dummy">一応インターフェイスにあわせていみはひとつも無い</param>
        private void EmployeeAndNenchoInfoModifiedEventHandler(int dummy)
        {
            // The int is passed through unchanged; nothing downstream reads it.
            HandleEventWithReloadEmployees(dummy);
        }

        /// <summary>
        /// 付箋FC読込完了イベント処理
        /// </summary>
        /// <param name="arg">無効</param>
        private void LabelFilterModifiedEventHandler(FusenModelModifiedEventArg arg)
        {
            // 付箋データの読込完了は、起動直後にどのビューが表示されているか分からないので必ず対応する
            // 現在アクティブでない場合：
            if (!IsViewActive) return;

            // 表示中の場合：
            _employeeGridPresenter.NotifyAllFusenChanged();
        }

        /// <summary>
        /// マスターデータ編集待機
        /// </summary>
        /// <param name="dummy">無意味</param>
        protected void MasterDataUpdateEventHandler(int dummy)
        {
            // While the view is inactive, the master data notice is not shown.
            if (!IsViewActive) return;
            MasterDataUpdating();
        }

        /// <summary>
        /// 従業員を再読み込み(ハンドラメソッドとして用いる)
        /// </summary>
        /// <param name="dummy"></param>
        private void HandleEventWithReloadEmployees(int dummy)
        {
            // Every event-driven reload passes through here, so an inactive view is never reloaded
            // by events and catches up through Load in DoAfterActivate.
            if (!IsViewActive) return;
            Load();
        }

        /// <summary>
        /// マスターデータ更新中処理
        /// </summary>
        protected virtual void MasterDataUpdating()
        {
            // Virtual, so a subclass can replace the notice shown while master data is being
            // updated.
            MessageUtil.MSG012();
        }
        #endregion

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.進捗一覧);
            // Writes a help log entry after the help topic is opened.
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_進捗一覧);
        }

        void SortFilterViewModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;
        }
    }
}
