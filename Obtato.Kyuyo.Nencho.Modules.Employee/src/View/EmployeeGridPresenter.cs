/*
 * Drives the employee grid: it owns the grid view model and turns clicks on status images,
 * column-header menus and cell menus into changes on the clicked row or on every checked row.
 * Filter buttons toggle filters on the employee selector inside
 * SuspendNotification/ResumeNotification. When the sort-filter view model built on that same
 * selector raises SortFilterChanged, the grid reloads and, if the style asks, keeps its checked
 * rows. Row edits save the employee, refresh labels and publish ShinkokushoSavedEvent and
 * DataModifiedEvent through the event aggregator. The container-taking constructor must run, and
 * SetView must be called, before members that reach the view such as GridColumnViewModel or
 * CalculateZeigakuSelectedEmployees are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.ComponentCommon.FuyoKojo;
using Obtato.Kyuyo.Nencho.BizService.ComponentCommon.Report;
using Obtato.Kyuyo.Nencho.BizService.ComponentCommon.Shinkokusho.Validators;
using Obtato.Kyuyo.Nencho.BizService.Enum;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Logger;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Common;
using static Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData;
using static Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData;
using Infragistics.Windows.DataPresenter;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View
{
    public partial class EmployeeGridPresenter : IEmployeeGridPresenter
    {
        // マーク用の文字列
        public const string NameMark = "NameMark";
        /// <summary>
        /// Each value is compared with a grid Field.Name in the switches of ShowShinkokushoViews
        /// and SetShinkokushoStatus, so it must match the field name used by the grid layout
        /// exactly.
        /// </summary>
        public const string CodeMark = "CodeMark";
        public const string NenchoCalculationMark = "NenchoCalculationMark";
        public const string NyushaDateMark = "NyushaDateMark";
        public const string TaishokuDateMark = "TaishokuDateMark";
        public const string FuyoKojoStatusMark = "FuyoKojoStatusMark";
        public const string HokenryoKojoStatusMark = "HokenryoKojoStatusMark";
        public const string KihaishoKojoStatusMark = "KihaishoKojoStatusMark";
        public const string JutakuLoanStatusMark = "JutakuLoanStatusMark";
        public const string ZenshokuStatusMark = "ZenshokuStatusMark";
        public const string HasCalculatedMark = "HasCalculatedMark";
        public const string SeisanHouhoMark = "SeisanHouhoMark";

        #region 変数
        // ラベルの貼りつけやレポート用にラベル内容を持っておく
        private LabelFilterModelCollection _labelFilterModelCollection;
        private NenzeigakuModel _nenzeigakuModel;
        private SystemModel _systemModel;
        private NenchoCommands _nenchoCommands;

        private EmployeeGridSortFilterViewModel _sortFilterViewModel;
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;
        private IEmployeeSelector _employeeSelector;
        private IEmployeeGridView _view;
        private IEventAggregator _eventAggregator;
        private IUnityContainer _container;
        /// <summary>
        /// Supplies two switches read here: DoHoldCheckStatusWhenSortFilterChanged for keeping
        /// checks across a reload, and DoReactSelectorChangingByDataUpdate for whether data-driven
        /// selector updates reload the grid at all.
        /// </summary>
        private EmployeeGridStyle _style;

        #endregion

        #region プロパティ

        public EmployeeGridSortFilterViewModel SortFilterViewModel
        {
            get { return _sortFilterViewModel; }
            set { _sortFilterViewModel = value; }
        }

        public EmployeeSortFilterBarViewModel SortFilterBarViewModel
        {
            get { return _sortFilterBarViewModel; }
            set { _sortFilterBarViewModel = value; }
        }

        internal IEmployeeSelector EmployeeSelector
        {
            get { return _employeeSelector; }
        }

        public EmployeeGridViewModel GridViewModel { get; set; }

        public EmployeeGridColumnViewModel GridColumnViewModel
        {
            // Reads straight from the view, so this throws until SetView has stored a view.
            get { return this._view.GetGridColumnViewModel(); }
        }

        public CommonMasterModel CommonMasterModel
        {
            get
            {
                return _commonMasterModel;
            }
        }
        private CommonMasterModel _commonMasterModel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Leaves every field null, so nearly every member here would fail on an instance built
        /// this way.
        /// </summary>
        public EmployeeGridPresenter()
        {
        }

        /// <summary>
        /// Resolves the shared models from the container and builds the sort-filter view model on
        /// the passed selector, so sorting and filtering done through the selector reach this
        /// presenter's SortFilterChanged handler.
        /// </summary>
        public EmployeeGridPresenter(IUnityContainer container, IEmployeeSelector employeeSelector, IEventAggregator eventAggregator, NenchoCommands nenchoCommands, EmployeeGridStyle style)
        {
            this._container = container;
            this._labelFilterModelCollection = container.Resolve<LabelFilterModelCollection>();
            this._commonMasterModel = container.Resolve<CommonMasterModel>();
            this._nenzeigakuModel = container.Resolve<NenzeigakuModel>();

            this._employeeSelector = employeeSelector;

            //ソートフィルタビューモデルの初期化
            this._sortFilterViewModel = new EmployeeGridSortFilterViewModel(this._employeeSelector);
            // Removing the handler before adding it keeps SortFilterChanged from being attached
            // twice, which would reload the grid twice per change.
            this._sortFilterViewModel.SortFilterChanged -= this.SortFilterChanged;
            this._sortFilterViewModel.SortFilterChanged += this.SortFilterChanged;

            this._systemModel = container.Resolve<SystemModel>();
            this._nenchoCommands = nenchoCommands;
            this._eventAggregator = eventAggregator;
            this._style = style;

            //ソート・フィルタバービューモデルの初期化
            this._sortFilterBarViewModel = this._container.Resolve<EmployeeSortFilterBarViewModel>();

            //グリッドビューモデルの初期化
            this.GridViewModel = new EmployeeGridViewModel(
                container,
                container.Resolve<IEmployeeModelManager>() as EmployeeModelManager,
                container.Resolve<LabelFilterModelCollection>(),
                eventAggregator,
                style);
            // Gives the grid view model a back reference, so it can call into this presenter.
            this.GridViewModel.SetPresenter(this);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Must run before any view-dependent member; the view is bound to this presenter first and
        /// is then handed to the grid view model.
        /// </summary>
        public void SetView(IEmployeeGridView view)
        {
            this._view = view;
            this._view.BindPresenter(this);
            this.GridViewModel.SetView(this._view);
        }

        /// <summary>
        /// 現在のチェック状態を保持したままロードを行う
        /// </summary>
        public void ReloadWithHoldCheckStatus()
        {
            // GetCheckedEmployees returns a new list, so this snapshot survives the Load below,
            // which replaces GridViewModel.Items.
            var checkedEmployees = GetCheckedEmployees();
            this.GridViewModel.Load(null);
            if (this._style.DoHoldCheckStatusWhenSortFilterChanged)
            {
                foreach (var emp in GridViewModel.Items)
                {
                    // Checks are restored by matching Id, not by object: if employees 5 and 9 were
                    // checked and only 9 passes the new filter, only row 9 comes back checked.
                    if (checkedEmployees.FirstOrDefault(item => item.Id == emp.Id) != null)
                    { 
                        emp.IsChecked = true; 
                    }
                }
            }
        }

        //ソートフィルタ変更時の処理
        private void SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // A change raised by a data update is ignored unless the style opts in; a change made
            // by the user always reloads.
            if (e.IsFiredByDataUpdate && !_style.DoReactSelectorChangingByDataUpdate) return;
   
            ReloadWithHoldCheckStatus();
        }

        public virtual void ShowShinkokushoViews(object clickedImage)
        {
            // The clicked image sits in a grid cell whose DataContext is the DataRecord, and the
            // record's DataItem is the row view model.
            EmployeeGridItemViewModel employeeGridItemModel = (((Image)clickedImage).DataContext as DataRecord).DataItem as EmployeeGridItemViewModel;
            // The iterator is pointed at the clicked row before the command is executed below.
            this.GridViewModel.SetIterator(employeeGridItemModel);

            var clickedItem = (CellValuePresenter)((FrameworkElement)clickedImage).TemplatedParent;
            var fieldName = clickedItem.Field.Name;
            // Picks the view to open from the column that was clicked; a click in any other column
            // only moves the iterator and opens nothing.
            switch (fieldName)
            {
                case FuyoKojoStatusMark:
                    _nenchoCommands.ShowShinkokushoViewCommand.Execute("FuyokojoView");
                    break;
                case HokenryoKojoStatusMark:
                    _nenchoCommands.ShowShinkokushoViewCommand.Execute("HokenryoKojoView");
                    break;
                case KihaishoKojoStatusMark:
                    _nenchoCommands.ShowShinkokushoViewCommand.Execute("KihaishoKojoView");
                    break;
                case JutakuLoanStatusMark:
                    _nenchoCommands.ShowShinkokushoViewCommand.Execute("JutakuLoanView");
                    break;
                case ZenshokuStatusMark:
                    _nenchoCommands.ShowShinkokushoViewCommand.Execute("ZenshokuView");
                    break;
            }
        }

        private void ShowShinkokushoView(string shinkokushoReportViewName, EmployeeModel employee)
        {
            var portalList = new List<EmployeeModel>();
            foreach (var item in this.GridViewModel.Items)
            {
                portalList.Add(item.GetEmployee());
            }

            var param = new ShinkokushoToolBarPresenterArg();
            param.CurrentEmployeeModel = employee;
            param.EmployeeModelArray = portalList.ToArray();
            param.ShinkokushoReportViewName = shinkokushoReportViewName;
            param.EmployeeModelArrayOrder = ePortalListSortKey.NameRuby;
        }

        #region 外部通知

        //初期化時にロードする
        public void LoadData(EmployeeModel initialSelection = null)
        {
            // Passing null, as the reload path does, loads with no initial selection.
            this.GridViewModel.Load(initialSelection);
        }

        public void UpdateNyushaDateAndTaishokuDate()
        {
            this.GridViewModel.UpdateNyushaDateAndTaishokuDate();
        }


        //付箋編集時にこれを呼ばないとグリッドが更新されない
        public void NotifyFusenChanged(long employeeId)
        {
            // An id that is not among the current grid rows, for example one hidden by a filter,
            // is ignored without error.
            var item = this.GridViewModel.Items.FirstOrDefault(e => e.Id == employeeId);
            if (item == null)
            {
                return;
            }
            this.GridViewModel.NotifyFusenChanged(item);
        }

        public void NotifyAllFusenChanged()
        {
            this.GridViewModel.NotifyAllFusenChanged();
        }
        
        public void NotifyShinkokushoProgressChanged(long employeeId)
        {
            var item = this.GridViewModel.Items.FirstOrDefault(e => e.Id == employeeId);
            if (item == null)
            {
                return;
            }
            this.GridViewModel.NotifyShinkokushoStatusMarkChanged(item);
        }

        public void NotifyNenchoTaishoChanged(long employeeId)
        {
            var item = this.GridViewModel.Items.FirstOrDefault(e => e.Id == employeeId);
            if (item == null)
            {
                return;
            }
            // A change of the year-end-adjustment target flag refreshes the submission status
            // marks as well as the target mark.
            this.GridViewModel.NotifyNenchoTaishoMarkChanged(item);
            this.GridViewModel.NotifyShinkokushoStatusMarkChanged(item);
        }

        #endregion

        #region イベントハンドラ

        //ソートメソッド
        public virtual void SortPortalList(object sender, SortMethod sortMethod)
        {
            // Only sets the sort method on the selector; no reload is started here.
            this._employeeSelector.SortMethod = sortMethod;

        }

        //年調対象フィルタ
        public void ResetNenchoTaishoFilter()
        {
            // Returns early when the filter is not registered, so RemoveFilter is only called for
            // a filter that exists.
            if (!this._employeeSelector.HasFilter(typeof(NenchoTargetFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(NenchoTargetFilter));
        }

        //年調対象フィルタ
        public void AddNenchoTaishoFilter(bool nenchoTaisho)
        {
            // Suspending bundles the add, change or remove below into the single notification sent
            // by ResumeNotification.
            this._employeeSelector.SuspendNotification();

            if (!this._employeeSelector.HasFilter(typeof(NenchoTargetFilter)))
            {
                // Both branches read or set the result of GetFilter with true without a null
                // check, so that call is relied on to return a filter even when none was
                // registered.
                this._employeeSelector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = nenchoTaisho;
            }
            else
            {
                var filter = this._employeeSelector.GetFilter<NenchoTargetFilter>(true);
                if (filter.IsNenchoTaisho == nenchoTaisho)
                {
                    this._employeeSelector.RemoveFilter(typeof(NenchoTargetFilter));
                }
                else
                {
                    filter.IsNenchoTaisho = nenchoTaisho;
                }
            }

            this._employeeSelector.ResumeNotification(true, false);
        }


        /// <summary>
        /// Toggles one status in the filter's status set for filter type T. Example: with the set
        /// holding only A, passing A removes it, the set becomes empty and the filter itself is
        /// dropped, so an empty status filter never stays registered; passing B instead grows the
        /// set to A and B.
        /// </summary>
        private void AddShinkokushoStatusFilter<T>(ShinkokushoStatus status)
            where T : ShinkokushoStatusFilterBase
        {
            this._employeeSelector.SuspendNotification();

            var filter = this._employeeSelector.GetFilter<T>(true);
            if (filter.Statuses.Contains(status))
            {
                filter.Statuses.Remove(status);
                if (filter.Statuses.Count == 0)
                {
                    this._employeeSelector.RemoveFilter(typeof(T));
                }
            }
            else
            {
                filter.Statuses.Add(status);
            }

            this._employeeSelector.ResumeNotification(true, false);
        }

        //扶養フィルタ
        public void ResetFuyoFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(FuyoStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(FuyoStatusFilter));
        }

        //扶養フィルタ
        public void AddFuyoFilter(ShinkokushoStatus status)
        {
            this.AddShinkokushoStatusFilter<FuyoStatusFilter>(status);
        }

        //社保フィルタ
        public void ResetHokenryoKojoFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(HokenryoKojoStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(HokenryoKojoStatusFilter));
        }

        //社保フィルタ
        public void AddHokenryoKojoFilter(ShinkokushoStatus status)
        {
            this.AddShinkokushoStatusFilter<HokenryoKojoStatusFilter>(status);
        }

        //配偶者控除フィルタ
        public void ResetHaigushaKojoFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(HaigushaKojoStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(HaigushaKojoStatusFilter));
        }

        //配偶者控除フィルタ
        public void AddHaigushaKojoFilter(ShinkokushoStatus status)
        {
            this.AddShinkokushoStatusFilter<HaigushaKojoStatusFilter>(status);
        }

        //ローン控除
        public void ResetJutakuLoanFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(JutakuLoanStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(JutakuLoanStatusFilter));
        }

        //ローン控除
        public void AddJutakuLoanFilter(ShinkokushoStatus status)
        {
            this.AddShinkokushoStatusFilter<JutakuLoanStatusFilter>(status);
        }

        //前職収入
        public void ResetZenshokuFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(ZenshokuStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(ZenshokuStatusFilter));
        }

        //前職収入
        public void AddZenshokuFilter(ShinkokushoStatus status)
        {
            this.AddShinkokushoStatusFilter<ZenshokuStatusFilter>(status);
        }

        //税額計算状況
        public void ResetTaxCalculationFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(TaxCalculationStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(TaxCalculationStatusFilter));
        }

        /// <summary>
        /// Same toggle as AddNenchoTaishoFilter, on whether tax has been calculated: the same value
        /// twice removes the filter, the other value flips it.
        /// </summary>
        public void AddTaxCalculationFilter(bool doTaxCalculationStatus)
        {
            this._employeeSelector.SuspendNotification();

            if (!this._employeeSelector.HasFilter(typeof(TaxCalculationStatusFilter)))
            {
                this._employeeSelector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = doTaxCalculationStatus;
            }
            else
            {
                var filter = this._employeeSelector.GetFilter<TaxCalculationStatusFilter>(true);
                if (filter.HasTaxCalculated == doTaxCalculationStatus)
                {
                    this._employeeSelector.RemoveFilter(typeof(TaxCalculationStatusFilter));
                }
                else
                {
                    filter.HasTaxCalculated = doTaxCalculationStatus;
                }
            }

            this._employeeSelector.ResumeNotification(true, false);
        }

        //精算方法
        public void ResetSeisanHouhouFilter()
        {
            if (!this._employeeSelector.HasFilter(typeof(SeisanStatusFilter)))
            {
                return;
            }

            this._employeeSelector.RemoveFilter(typeof(SeisanStatusFilter));
        }

        /// <summary>
        /// Same toggle as AddShinkokushoStatusFilter, over adjustment types; removing the last type
        /// drops the filter.
        /// </summary>
        public void AddSeisanHouhouFilter(AdjustmentType adjustmentType)
        {
            this._employeeSelector.SuspendNotification();

            var filter = this._employeeSelector.GetFilter<SeisanStatusFilter>(true);
            if (filter.AdjustmentTypes.Contains(adjustmentType))
            {
                filter.AdjustmentTypes.Remove(adjustmentType);
                if (filter.AdjustmentTypes.Count == 0)
                {
                    this._employeeSelector.RemoveFilter(typeof(SeisanStatusFilter));
                }
            }
            else
            {
                filter.AdjustmentTypes.Add(adjustmentType);
            }

            this._employeeSelector.ResumeNotification(true, false);
        }

        /// <summary>
        /// 年調対象状態の変更
        /// </summary>
        /// <param name="doNenchoCalculation"></param>
        public virtual void SetDoNenchoCalculation(bool doNenchoCalculation)
        {
            // Applies the change to every checked row; the private overload skips rows that cannot
            // change or already hold the value.
            for (int i = 0; i < GridViewModel.Items.Count; i++)
            {
                if (GridViewModel.Items[i].IsChecked)
                {
                    this.SetDoNenchoCalculation(doNenchoCalculation, GridViewModel.Items[i]);
                }
            }
        }

        /// <summary>
        /// Handler for a cell context-menu item, acting only on the row whose cell opened the menu,
        /// not on the checked rows.
        /// </summary>
        public virtual void SetDoNenchoCalculation(object sender, bool doNenchoCalculation)
        {
            EmployeeGridItemViewModel item = this.GetEmployeeGridItemFromMenuItem(sender);
            SetDoNenchoCalculation(doNenchoCalculation, item);

            //ラベル付け
            item.AddFusen(this._labelFilterModelCollection);
        }

        private EmployeeGridItemViewModel GetEmployeeGridItemFromMenuItem(object menuItem)
        {
            // The menu item's Parent is the context menu, and PlacementTarget is the cell the menu
            // was opened on; any other sender shape throws on the casts.
            var contextMenu = (ContextMenu)((MenuItem)menuItem).Parent;
            var cvp = (CellValuePresenter)contextMenu.PlacementTarget;
            return (EmployeeGridItemViewModel)((DataRecord)cvp.DataContext).DataItem;
        }

        /// <summary>
        /// The field of the column header whose context menu holds the sender, for menus opened on a
        /// header label rather than on a cell.
        /// </summary>
        private string GetFieldNameFromHeader(object menuItem)
        {
            var contextMenu = (ContextMenu)((MenuItem)menuItem).Parent;
            return ((LabelPresenter)contextMenu.PlacementTarget).Field.Name;
        }

        /// <summary>
        /// 指定した行の年調対象状態を変更
        /// </summary>
        /// <param name="item"></param>
        private void SetDoNenchoCalculation(bool doNenchoCalculation, EmployeeGridItemViewModel item)
        {
            // Two guards: rows that may not change and rows already at the requested value are
            // left alone, so no save or event happens for them.
            if (!item.IsNenchoTaishoChangable)
            {
                return;
            }

            if (item.DoNenchoCalculation == doNenchoCalculation)
            {
                return;
            }

            item.DoNenchoCalculation = doNenchoCalculation;

            // The flag has been set on the row before this block, so a failed save leaves the row
            // showing the new value.
            EmployeeModel employeeModel = item.GetEmployee();
            try
            {
                // The steps run in this order: the container is saved with the new flag, then the
                // related declaration is loaded and saved again, then the summary data is
                // reloaded.
                employeeModel.SavePortalEmployeeContainer();
                employeeModel.LoadKihaishoKojoShinkokusho();
                employeeModel.SaveKihaishoKojoShinkokusho();
                employeeModel.LoadNenchoSummaryData();// 年調対象でない時の集計値はNullのため、非年調対象から年調対象に変更した場合に再読込する必要がある。
            }
            catch (Exception ex)
            {
                // The message is shown and the exception rethrown, so the labels and events after
                // this block are skipped on failure.
                MessageUtil.MSG906();
                throw ex;
            }

            // 年調対象のラベル付けチェック
            this._labelFilterModelCollection.SetLabelSL102(employeeModel, AttachDestination.Whole);
            this._labelFilterModelCollection.SetLabelSL108(employeeModel);
            this._labelFilterModelCollection.SetLabelSL115(employeeModel);
            this._labelFilterModelCollection.SetLabelSL116(employeeModel);
            this._labelFilterModelCollection.SetLabelSL120(employeeModel);

            //扶養チェック
            var fuyoKojoShikokushoModel = new FuyoKojoShinkokushoModel(employeeModel);
            //Jira:YED-7010 年調対象に変更した場合はデータ取得処理を行うよう変更
            fuyoKojoShikokushoModel.Load();
            this._labelFilterModelCollection.SetLabelSL119(fuyoKojoShikokushoModel);

            //申告書保存イベント
            this._eventAggregator.GetEvent<ShinkokushoSavedEvent>().Publish(item.GetEmployee());
            // Both events follow every successful change: one carries the employee, the other
            // marks employee data as modified by the grid.
            this._eventAggregator.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("EmployeeGrid", DataKind.Employee));
        }

        //申告書提出状態 選択行
        public void SetShinkokushoStatus(object sender, ShinkokushoStatus shinkokushoStatus)
        {
            // The column comes from the header whose menu was used, and the chosen status is then
            // written to that column on every checked row.
            var fieldName = GetFieldNameFromHeader(sender);
            for (int i = 0; i < GridViewModel.Items.Count; i++)
            {
                if (this.GridViewModel.Items[i].IsChecked)
                {
                    this.SetShinkokushoStatus(shinkokushoStatus, fieldName, GridViewModel.Items[i]);
                }
            }
        }

        //申告書提出状態 セル
        public void SetShinkokushoStatusCell(object sender, ShinkokushoStatus shinkokushoStatus)
        {
            // The cell's field decides the column, and the row is taken from the same menu
            // placement.
            var cvp = (CellValuePresenter)((ContextMenu)((MenuItem)sender).Parent).PlacementTarget;
            var item = this.GetEmployeeGridItemFromMenuItem(sender);
            this.SetShinkokushoStatus(shinkokushoStatus, cvp.Field.Name, item);
        }

        /// <summary>
        /// 申告書提出状態の変更
        /// </summary>
        /// <param name="shinkokushoStatus"></param>
        /// <param name="fieldName"></param>
        /// <param name="item"></param>
        private void SetShinkokushoStatus(ShinkokushoStatus shinkokushoStatus, string fieldName, EmployeeGridItemViewModel item)
        {
            // Maps the column to a row property; the KihaishoKojoStatusMark column sets
            // HaigushaKojoStatus. A field name not listed changes nothing, yet the steps below
            // still run.
            switch (fieldName)
            {
                case FuyoKojoStatusMark:
                    item.FuyoKojoStatus = shinkokushoStatus;
                    break;
                case HokenryoKojoStatusMark:
                    item.HokenryoKojoStatus = shinkokushoStatus;
                    break;
                case KihaishoKojoStatusMark:
                    item.HaigushaKojoStatus = shinkokushoStatus;
                    break;
                case JutakuLoanStatusMark:
                    item.JutakuLoanStatus = shinkokushoStatus;
                    break;
                case ZenshokuStatusMark:
                    item.ZenshokuStatus = shinkokushoStatus;
                    break;
            }

            try
            {
                // The status-changed event is published before the container is saved, so a
                // listener can run before or even without a successful save.
                var arg = new ShinkokushoStatusChangedEventArg() { Status = shinkokushoStatus };
                this._eventAggregator.GetEvent<ShinkokushoStatusChangedEvent>().Publish(arg);
                item.GetEmployee().SavePortalEmployeeContainer();

                //申告書保存イベント
                this._eventAggregator.GetEvent<ShinkokushoSavedEvent>().Publish(item.GetEmployee());
                this._eventAggregator.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("EmployeeGrid", DataKind.Employee));
            }
            catch (Exception ex)
            {
                MessageUtil.MSG906();
                throw ex;
            }
        }

        //年税 一括計算
        internal void CalculateZeigakuUncomputedEmployees()
        {
            // Runs the command with an empty string as its parameter; which employees are
            // calculated is left to the command.
            this._nenchoCommands.ZeigakuCalculateCommand.Execute("");
        }

        //年税 対象者計算
        internal void CalculateZeigakuSelectedEmployees()
        {
            // Only the checked rows are passed as the initial selection, and the view's parent
            // window is the owner of what the event opens.
            var initialSelectingEmployees = this.GetCheckedEmployees();

            var param = new ZeigakuCalculatingEventArg
            {
                InitialSelectingEmployees = initialSelectingEmployees,
                Owner = this._view.GetParentWindow()
            };
            
            this._eventAggregator.GetEvent<ZeigakuCalculatingEvent>().Publish(param);
        }

        public IEnumerable<EmployeeModel> GetCheckedEmployees()
        {
            // Returns a new list rather than the lazy query, so the result does not change when
            // the grid's items are later reloaded or unchecked.
            var checkedEmployees = this.GridViewModel.Items.Where(p => p.IsChecked);
            var ret = new List<EmployeeModel>();
            foreach (var emp in checkedEmployees)
            {
                ret.Add(emp.GetEmployee());
            }
            return ret;
        }
        //年税 精算方法
        internal void ShowSeisanHouho()
        {
            // Opens a view through the same command used for the declaration views.
            this._nenchoCommands.ShowShinkokushoViewCommand.Execute("KafusokuZeigakuView");
        }
        #endregion

        #region メモ付箋の表示

        public int ShowFusenSetsumei(EmployeeGridItemViewModel portalListItemModel, object tag)
        {
            // 付箋編集のimageタグ押下時に呼ばれる
            if (portalListItemModel != null)
            {
                // Returns whatever the grid view model returns; a null row gives 0 without calling
                // it.
                return this.GridViewModel.ShowFusenSetsumei(portalListItemModel, tag);
            }

            return 0;
        }

        #endregion

        #region 画面遷移時のEmployeeModel操作

        //カレントの社員モデルを返す
        //外部から呼び出し。CurrentEmployeeModelに依存してはいけない
        public EmployeeModel GetCurrentSelectingEmployeeModel()
        {
            // Resolves the iterator from the container on each call instead of reading a field of
            // this presenter.
            return this._container.Resolve<EmployeeIterator>().CurrentEmployeeModel;
        }

        //次の社員に進む
        public void SelectNextEmployee()
        {
            this.GridViewModel.SelectNextEmployee();
        }

        //１つ前の社員に戻る
        public void SelectPreviousEmployee()
        {
            this.GridViewModel.SelectPreviousEmployee();
        }

        //指定された従業員idの社員をGridから選択する
        public void SetSelectionOfGrid(long selectedEmployeeId)
        {
            // Returns quietly when called before SetView.
            if (this._view == null)
            {
                return;
            }

            var dataGrid = this._view.GetDataGrid();
            // Every record whose Id matches is selected; earlier selections are not cleared here.
            foreach (var record in dataGrid.Records)
            {
                var employeeGridItemModel = ((DataRecord)record).DataItem as EmployeeGridItemViewModel;
                if (selectedEmployeeId == employeeGridItemModel.Id)
                {
                    record.IsSelected = true;
                }
            }
            // Falls back when no record ended up selected: with 3 records and no match, the first
            // record is selected; with no records nothing can be selected, so the grid view model
            // is told about the selection directly.
            if (dataGrid.SelectedItems.Records.Count == 0)
            {
                if (dataGrid.Records.Count > 0)
                {
                    dataGrid.Records[0].IsSelected = true;
                }
                else
                {
                    this.NotifySelectionChanged();
                }
            }
        }



        public void NotifySelectionChanged()
        {
            // Leaves the grid view model to announce the current selection.
            this.GridViewModel.NotifySelectionChanged();
        }

        #endregion

        #endregion
    }
}
