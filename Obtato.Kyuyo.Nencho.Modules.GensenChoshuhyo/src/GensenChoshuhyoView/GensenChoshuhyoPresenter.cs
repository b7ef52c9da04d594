/*
 * Drives the withholding-slip screen: it builds the screen's view model, hands it to the shared
 * toolbar model, and rebuilds the employee list whenever the sort or filter conditions change.
 * Both change paths, from the sort-filter view model and from the sort-filter bar, go through
 * ReloadWithHoldCheckStatus, which keeps the user's check marks across the reload and then pushes
 * the visible count to the bar. A controller sets sort and filter conditions through the public
 * methods, and the EmployeeSelector then notifies the views. The remaining public methods update
 * submission flags or remarks, save them through the view model, and open the office-info and
 * electronic-filing dialogs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.Models;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView
{
    /// <summary>
    /// Presents the withholding-slip view. The state shared between handlers is ViewModel.Records,
    /// which every reload replaces, and the check marks on those records.
    /// </summary>
    public class GensenChoshuhyoPresenter : ShinkokushoPresenterBase<IGensenChoshuhyoView>
    {
        /// <summary>
        /// モデル
        /// </summary>
        public GensenChoshuhyoViewModel ViewModel { get; private set; }

        /// <summary>
        /// Viewを配置する枠のモデル
        /// </summary>
        public EmployeeGridViewModel EmployeeGridViewModel { get; private set; }

        /// <summary>
        /// 従業員の絞込みや表示順を管理するクラス
        /// </summary>
        public IEmployeeSelector EmployeeSelector { get; private set; }

        /// <summary>
        /// 並び替え・絞込み・印刷対象選択部分のモデル
        /// </summary>
        public EmployeeSortFilterBarViewModel SortFilterBarViewModel;

        /// <summary>
        /// 並べ替え・絞込み選択のための編集領域を表すモデル
        /// </summary>
        public EmployeeGridSortFilterViewModel SortFilterViewModel { get; private set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="regionManager"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="employeeGridViewModel"></param>
        /// <param name="employeeSelector"></param>
        /// <param name="commonMasterModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public GensenChoshuhyoPresenter(
            IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            EmployeeGridViewModel employeeGridViewModel,
            IEmployeeSelector employeeSelector,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "GensenChoshuhyoView", commonMasterModel, labelFilterModelCollection )
        {
            // The view model is created here rather than injected, so the toolbar assignment below
            // receives this presenter's own instance.
            this.ViewModel = new GensenChoshuhyoViewModel(container);
            this.EmployeeGridViewModel = employeeGridViewModel;
            this.EmployeeSelector = employeeSelector;
            // The sort-filter model wraps the same EmployeeSelector that SetSortMethod and
            // SetFilter change, so conditions set by a controller surface through its
            // SortFilterChanged event.
            this.SortFilterViewModel = new EmployeeGridSortFilterViewModel(employeeSelector);
            this.SortFilterViewModel.SortFilterChanged += new EmployeeSelectorUpdateEventHandler(SortFilterModel_SortFilterChanged);

            // The bar model holds the target-employee count that each reload and Load refresh.
            this.SortFilterBarViewModel = new EmployeeSortFilterBarViewModel(container);

            // 源泉徴収票画面固有のボタンのモデルをセットする。
            ShinkokushoToolBarPresenter presenter
                = container.Resolve<ShinkokushoToolBarPresenter>();
            // The toolbar and this screen now share one view model, so changes made from the
            // toolbar buttons act on the same records this presenter reloads.
            presenter.ShinkokushoToolBarModel.GensenChoshuhyoToolbarModel
                = this.ViewModel;
        }

        /// <summary>
        /// SortFilterModelのFilter,Sort条件の更新通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SortFilterModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // The check-preserving reload runs before the count is updated, so the bar shows the
            // count of the list just loaded.
            ReloadWithHoldCheckStatus();

            //ソート・フィルタ バーの対象人数
            this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.EmployeeShowCount;
        }

        /// <summary>
        /// FilterBarViewModelの絞込みアクションが起こったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FilterBarView_EmployeeReloadRequired(object sender, EventArgs e)
        {
            // This repeats the sort-filter handler for changes raised by the bar view, which
            // SetEmployeeSortFilterBar subscribes to.
            ReloadWithHoldCheckStatus();

            //ソート・フィルタ バーの対象人数
            this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.EmployeeShowCount;
        }

        /// <summary>
        /// BindingListのチェック状態を保持したままリロードを行う。
        /// </summary>
        void ReloadWithHoldCheckStatus()
        {
            // The checked records are captured before Load replaces Records, because the old
            // instances are the only place the check state exists.
            GensenChoshuhyoRecordViewModel[] checkedEmployee = ViewModel.GetSelectedRecords();

            ViewModel.Load(); //読み直し。

            // Checks are matched by EmployeeId, not by instance. For example, if employees 5 and 9
            // were checked and a new filter leaves only 9 and 12, only 9 comes back checked.
            foreach (GensenChoshuhyoRecordViewModel emp in ViewModel.Records)
            {
                if (checkedEmployee.FirstOrDefault(item => item.EmployeeId == emp.EmployeeId) != null)
                {
                    emp.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// 初期化（ロードはされていないので注意)
        /// </summary>
        public override void Initialize()
        {
        }

        /// <summary>
        /// 読込み
        /// </summary>
        public override void Load()
        {
            // The record count is read after the load, so it reflects the current filter.
            ViewModel.Load();

            this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.Records.Count();

        }

        /// <summary>
        /// View ロード完了
        /// </summary>
        public override void ViewLoaded()
        {
            base.ViewLoaded();
            // The bar wiring needs the view, so it runs after the base ViewLoaded rather than in
            // the constructor.
            SetEmployeeSortFilterBar();
        }

        /// <summary>
        ///  Public API
        ///  並べ替えの処理（Controllerによるデータの流し込み）
        /// </summary>
        public void SetSortMethod(SortKind kind, ListSortDirection direction)
        {
            SortMethod method = new SortMethod()
            {
                SortKind = kind,
                Direction = direction,
            };

            // Setting SortMethod on the selector is all this method does; any reload depends on
            // the selector raising its change notification.
            this.EmployeeSelector.SortMethod = method;
        }

        /// <summary>
        ///  Public API
        ///  絞込みの処理（ControllerからViewModelへのProxy)
        /// </summary>
        public void SetFilter<T>(Action<T> setter) where T : IFilter
        {
            // Notifications are suspended so that any number of changes made by setter on the
            // filter produce a single notification at resume, instead of one reload each.
            this.EmployeeSelector.SuspendNotification();

            // The filter instance of type T is modified in place by the setter.
            T filter = this.EmployeeSelector.GetFilter<T>(true);

            setter(filter);

            this.EmployeeSelector.ResumeNotification(true, false); // 更新通知を発行する。
        }

        /// <summary>
        /// 絞込み、並べ替え機構のセットアップ
        /// </summary>
        void SetEmployeeSortFilterBar()
        {
            // This view is fetched twice in the method. Both calls go to
            // GetEmployeeSortFilterBarView.
            var bar = this.View.GetEmployeeSortFilterBarView();

            // 絞り込みやソートの変更に応じてViewの更新が必要になった場合。
            bar.EmployeeReloadRequired -= new EmployeeReloadRequiredEventHandler(FilterBarView_EmployeeReloadRequired);
            // Removing the handler before adding it keeps at most one subscription when ViewLoaded
            // runs more than once, so a single filter action never reloads twice.
            bar.EmployeeReloadRequired += new EmployeeReloadRequiredEventHandler(FilterBarView_EmployeeReloadRequired);

            //ソート・フィルタ バーの対象人数
            this.SortFilterBarViewModel.FilteredEmployeeNum = this.ViewModel.Records.Count();

            // 対象 従業員数などの初期化
            View.GetEmployeeSortFilterBarView().Initialize(SortFilterBarViewModel, this.EmployeeSelector);
        }

        /// <summary>
        ///  Public API
        ///  絞込みの処理（ControllerからViewModelへのProxy)
        /// </summary>
        public void RemoveFilter<T>()
            where T : IFilter
        {
            // The HasFilter guard means removing a filter type that is not present still goes on
            // to the resume call below.
            if (this.EmployeeSelector.HasFilter(typeof(T)))
            {
                this.EmployeeSelector.RemoveFilter(typeof(T));
            }

            this.EmployeeSelector.ResumeNotification(true, false); // 更新通知を発行する。
        }

        /// <summary>
        /// 源泉徴収票　提出チェックの更新
        /// </summary>
        /// <param name="record"></param>
        /// <param name="Is提出"></param>
        public void Update源泉徴収票提出(GensenChoshuhyoRecordViewModel record, bool Is提出)
        {
            // A null record is ignored without saving.
            if (record == null)
            {
                return;
            }
            // The record is saved only when the value really changes. Setting the same value
            // leaves the manual-input flag and the stored data untouched.
            if (record.源泉徴収票提出 != Is提出)
            {
                record.源泉徴収票提出 = Is提出;
                // Marking the value as manual input separates it from the values that
                // UpdateAutomatically源泉徴収票提出 recomputes, which clear this flag.
                record.Is源泉徴収票提出手入力 = true; // 手入力変更。

                ViewModel.Save(record);
            }
        }

        /// <summary>
        /// 源泉徴収票チェックの更新
        /// </summary>
        /// <param name="records"></param>
        public void UpdateAutomatically源泉徴収票提出(params GensenChoshuhyoRecordViewModel[] records)
        {
            if (records == null)
            {
                return;
            }

            PerformanceLogger.StartTime("提出有無自動摘要");

            // Null entries are skipped, but the whole array, nulls included, is still passed to a
            // single Save call.
            foreach (GensenChoshuhyoRecordViewModel record in records)
            {
                if (record != null)
                {
                    // The flag is recomputed from the employee model and the year-end adjustment
                    // year, replacing any manual choice.
                    record.源泉徴収票提出 = GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(record.EmployeeModel, this.CommonMasterModel.NenchoYear);
                    record.Is源泉徴収票提出手入力 = false;
                }
            }

            ViewModel.Save(records);
            PerformanceLogger.EndTime("提出有無自動摘要");
        }

        /// <summary>
        /// 備考欄　自動設定の実行（複数人数の際は一つのトランザクションの中で処理する)
        /// </summary>
        /// <param name="records"></param>
        public void UpdateAutomatically摘要(params GensenChoshuhyoRecordViewModel[] records)
        {
            if (records == null)
            {
                return;
            }
            
            PerformanceLogger.StartTime("摘要自動設定");
            // Each non-null record gets all four remark fields regenerated, and all four
            // manual-input flags are cleared, so earlier hand edits are overwritten.
            foreach (GensenChoshuhyoRecordViewModel record in records)
            {
                if (record != null)
                {
                    // The service is resolved from the container on each loop pass and passed in
                    // for remark generation.
                    GensenChoshuhyoBizLogic.RemarksInfo remarkInfo =
                        GensenChoshuhyoBizLogic.Generate摘要(record.EmployeeModel, this.CommonMasterModel.NenchoYear, this.Container.Resolve<IKyuyoService>());

                    record.摘要1 = remarkInfo.摘要欄[0];
                    record.Is摘要1手入力 = false;

                    record.摘要2 = remarkInfo.摘要欄[1];
                    record.Is摘要2手入力 = false;

                    record.摘要3 = remarkInfo.摘要欄[2];
                    record.Is摘要3手入力 = false;

                    record.摘要4 = remarkInfo.摘要欄[3];
                    record.Is摘要4手入力 = false;
                }
            }

            // A single Save call covers every record, which matches the one-transaction note in
            // the summary.
            ViewModel.Save(records);

            PerformanceLogger.EndTime("摘要自動設定");
        }


        /// <summary>
        /// 事業所情報設定
        /// </summary>
        public void Do事業所設定()
        {
            CompanyInfoInputDialogModel dialogModel
                = new CompanyInfoInputDialogModel(this._container);
            CompanyInfoInputDialogPresenter dialogPresenter
                = this._container.Resolve<CompanyInfoInputDialogPresenter>();
            CompanyInfoInputDialogView dialogView
                = this._container.Resolve<CompanyInfoInputDialogView>();

            // The calls run in this order: the model initializes first, then the presenter
            // receives the model, then the view receives both and the parent window of this
            // screen, and only then is the view shown.
            dialogModel.Initialize();
            dialogPresenter.Initialize(dialogModel);
            dialogView.Initialize(dialogPresenter, dialogModel, (View as KyuyoViewBase).GetParentWindow());
            dialogView.ShowView();
        }


        /// <summary>
        /// 電子申告 出力
        /// </summary>
        public void Do電子申告出力()
        {
            // The dialog opens only when the login user may handle My Numbers. Otherwise a message
            // is shown over the parent window.
            if (this.IsEnableMynumberUse)
            {
                PCdeskOpeationLogManager.WriteLog(OperationLogger.DISPID_電子提出出力_画面, LogType.Display);

                // The timed span covers dialog construction and data loading but ends before
                // ShowDialog, so time the user spends in the dialog is not counted.
                NPerformanceLogger.StartTime("源泉徴収票_電子提出用CSV出力画面表示");
                PCdeskDialogViewModel dialogModel
                    = new PCdeskDialogViewModel(this._container);
                PCdeskDialogPresenter dialogPresenter
                    = this._container.Resolve<PCdeskDialogPresenter>();
                PCdeskDialogView dialogView
                    = this._container.Resolve<PCdeskDialogView>();

                dialogModel.LoadData((View as KyuyoViewBase).GetParentWindow());
                // The current name-sort direction flags are passed so the dialog can follow the
                // screen's order.
                dialogPresenter.Initialize(this._container, dialogView, dialogModel, this._container.Resolve<IKyuyoService>(), this.SortFilterViewModel.IsNameSortAsc, this.SortFilterViewModel.IsNameSortDesc);

                dialogView.InitializeComponent();
                // Owner is set before ShowDialog so the modal dialog belongs to the screen's
                // parent window.
                dialogView.Owner = (View as KyuyoViewBase).GetParentWindow();
                dialogView.Initialize(dialogPresenter);
                NPerformanceLogger.EndTime("源泉徴収票_電子提出用CSV出力画面表示");

                dialogView.ShowDialog();
            }
            else
            {
                MessageUtil.Gensen_MSG001((View as KyuyoViewBase).GetParentWindow());
            }
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        protected override void ShowHelp()
        {
            // Help is shown first, and the operation log is written after it.
            HelpManager.Instance.ShowHelp(HelpTopicID.源泉徴収票);

            // オペレーションログを書き出す。
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_源泉徴収票);
        }

        public bool IsEnableMynumberUse
        {
            get
            {
                // The permission is queried again from the service each time the property is read,
                // not cached.
                return _container.Resolve<IKyuyoService>().GetLoginUserInfo().マイナンバー取り扱い可否;
            }
        }
    }
}
