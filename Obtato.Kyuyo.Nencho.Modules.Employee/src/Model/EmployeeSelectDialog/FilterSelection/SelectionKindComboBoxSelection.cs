/*
 * Models the combo boxes of an employee selection dialog, where each combo reports whether its
 * filter has nothing chosen and what text to show, based on the filters held in an
 * IEmployeeSelector. ComboSelectionBase ties a combo's enabled state to whether a filter of its
 * type argument is present: InitEnable reads that state from a selector, and
 * RemoveFilterIfDisabled removes the filter from a target selector when the combo is disabled. The
 * enumerable subclasses build checkable items in GenerateItems, with an "all" item first and then
 * one item per value, and subscribe every item's SelectionChanged so a change to any item
 * refreshes them all. The department and fusen combos build no items and read their chosen entries
 * straight from the filter. On enumerable combos, GenerateItems or the Items setter must run
 * before ComboBoxText or IsNoSelection is read, because Items is null until then and the count
 * query would throw.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog.FilterSelection
{
    /// <summary>
    /// FilterType is the filter class whose presence in a selector decides enablement and which
    /// RemoveFilterIfDisabled removes.
    /// </summary>
    public abstract class ComboSelectionBase<FilterType> : NotifyPropertyChangedObject, IComboSelection
    {
        /// <summary>
        /// Raised only when IsEnabled actually changes value, after the three property
        /// notifications.
        /// </summary>
        public event IsEnableChangedHandler IsEnableChanged;
        protected bool _isEnabled;

        public abstract string ComboBoxText { get;}
        public abstract bool IsNoSelection { get;}
        public abstract void GenerateItems(IEmployeeSelector selector);
        /// <summary>
        /// The signature matches the items' SelectionChanged event, which the enumerable subclasses
        /// subscribe to in GenerateItems; the int argument is not read by any override here.
        /// </summary>
        public abstract void SelectionChanged(object sender, int dummy);

        /// <summary>
        /// Assigning the current value does nothing. A real change re-raises IsNoSelection and
        /// ComboBoxText as well as IsEnabled, so bindings re-read all three whenever enablement
        /// flips.
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if(_isEnabled != value)
                {
                    _isEnabled = value;
                    NotifyPropertyChanged(()=>IsEnabled);
                    NotifyPropertyChanged(()=>IsNoSelection);
                    NotifyPropertyChanged(()=>ComboBoxText);

                    // The null check covers the case where no handler is attached; the event
                    // carries an empty EventArgs.
                    if(IsEnableChanged != null)
                    {
                        IsEnableChanged(this, new System.EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// The combo starts enabled exactly when the selector already holds a FilterType filter.
        /// For example, a selector that already has a DepartmentFilter turns the department combo
        /// on.
        /// </summary>
        public virtual void InitEnable(Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector selector)
        {
            IsEnabled = selector.HasFilter(typeof(FilterType));
        }

        /// <summary>
        /// Does nothing when the filter is absent. It removes the filter only when it is present
        /// and the combo is disabled, so an enabled combo keeps its filter.
        /// </summary>
        public virtual void RemoveFilterIfDisabled(Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector targetSelector)
        {
            if (!targetSelector.HasFilter(typeof(FilterType)))
            {
                return;
            }
            if (!IsEnabled)
            {
                //無効なのでフィルターを削除する
                targetSelector.RemoveFilter(typeof(FilterType));
            }
        }

        /// <summary>
        /// Refreshes only the displayed text and the no-selection flag, not IsEnabled, for use
        /// after the filter's contents change.
        /// </summary>
        public virtual void NotifyTextChanged()
        {
            NotifyPropertyChanged(() => ComboBoxText);
            NotifyPropertyChanged(() => IsNoSelection);
        }
    }

    /// <summary>
    /// Shared display strings: the prompt shown when nothing is chosen, and the suffix placed after
    /// a count.
    /// </summary>
    public static class CommonResource
    {
        public static string NoSelectionText = "選択してください";
        public static string MultipleText = "件選択";

        /// <summary>
        /// The count comes first and the suffix follows, so 3 gives "3件選択".
        /// </summary>
        public static string GetMultipleText(int count)
        {
            return count.ToString() + MultipleText;
        }
    }

    /// <summary>
    /// Reads the chosen department ids from the DepartmentFilter in the selector passed to the
    /// constructor, and keeps the container for resolving department names.
    /// </summary>
    public class DepartmentComboBoxSelection : ComboSelectionBase<DepartmentFilter>
    {
        private Microsoft.Practices.Unity.IUnityContainer _container;
        private Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector _selector;

        public DepartmentComboBoxSelection(Microsoft.Practices.Unity.IUnityContainer container, Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector selector)
        {
            this._selector = selector;
            this._container = container;
        }

        /// <summary>
        /// True when the selector has no DepartmentFilter or the filter holds zero ids, so an empty
        /// filter looks the same as no filter.
        /// </summary>
        public override bool IsNoSelection
        {
            get
            {
                if (!_selector.HasFilter(typeof(DepartmentFilter)))
                {
                    return true;
                }
                if (_selector.GetFilter<DepartmentFilter>(true).DepartmentIds.Count == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Zero ids give the prompt, more than one gives the count text, and exactly one gives that
        /// department's name. For example, ids {5, 7} give "2件選択", while ids {5} give the 部門名 of
        /// department 5.
        /// </summary>
        public override string ComboBoxText
        {
            get
            {
                if (this.IsNoSelection)
                {
                    return CommonResource.NoSelectionText;
                }
                DepartmentFilter filter = _selector.GetFilter<DepartmentFilter>(true);
                if (filter.DepartmentIds.Count > 1)
                {
                    
                    return CommonResource.GetMultipleText(filter.DepartmentIds.Count);
                }
                else
                {
                    // Exactly one id remains here because IsNoSelection has already ruled out
                    // zero. DepartmentModelManager is resolved from the container on every read.
                    return _container.Resolve<DepartmentModelManager>().GetDepartment(filter.DepartmentIds[0]).部門名;
                }
            }
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {
            //nothing
        }

        public override void SelectionChanged(object sender, int dummy)
        {
            //nothing
        }
    }

    /// <summary>
    /// Base for combos whose choices are a list of checkable items, one of which may be the "all"
    /// item marked IsAllSelectorItem.
    /// </summary>
    public class EnumerableComboSelectionBase<FilterType> : ComboSelectionBase<FilterType>
    {
        private ObservableCollection<ICheckableItem> _items;
        /// <summary>
        /// The setter raises no property change, so replacing the list is not announced to
        /// bindings.
        /// </summary>
        public ObservableCollection<ICheckableItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public override string ComboBoxText
        {
            get
            {
                return GetComboBoxText();
            }
        }

        /// <summary>
        /// A checked "all" item makes the result 0, so choosing "all" counts as no selection.
        /// Otherwise the result is the number of checked items other than the "all" item. For
        /// example, with "all" unchecked and two of four values checked the result is 2, and with
        /// "all" checked it is 0.
        /// </summary>
        protected int GetSelectingItemCount()
        {
            ICheckableItem item = Items.FirstOrDefault(e => e.IsAllSelectorItem);
            if (item != null)
            {
                if (item.IsChecked == true)
                {
                    return 0;
                }
            }            
            return Items.Count(e => e.IsChecked == true && !e.IsAllSelectorItem);
        }

        /// <summary>
        /// Because of GetSelectingItemCount, this is also true when the "all" item is checked.
        /// </summary>
        public override bool IsNoSelection
        {
            get
            {
                if (GetSelectingItemCount() == 0)
                {
                    return true; //一つも選択されていないのでコンボが赤くなる
                }
                return false;
            }
        }

        /// <summary>
        /// One selection shows that item's Name and several show the count text. For example, three
        /// checked values give "3件選択".
        /// </summary>
        protected string GetComboBoxText()
        {
            if (this.IsNoSelection)
            {
                return CommonResource.NoSelectionText;
            }
            int selectItemCount = GetSelectingItemCount();
            if (selectItemCount == 0)
            {
                return CommonResource.NoSelectionText;
            }
            if (selectItemCount == 1)
            {
                // Uses the same predicate as the count, so it finds the single item that was
                // counted.
                return Items.First(e => e.IsChecked == true && !e.IsAllSelectorItem).Name;
            }
            return CommonResource.GetMultipleText(selectItemCount);
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {

        }

        public override void InitEnable(IEmployeeSelector selector)
        {
            base.InitEnable(selector);
        }

        public override void RemoveFilterIfDisabled(IEmployeeSelector targetSelector)
        {
            base.RemoveFilterIfDisabled(targetSelector);
        }
        
        /// <summary>
        /// A change reported by any one item makes every item, including the "all" item, refresh
        /// its selection-dependent properties, which keeps the "all" item and the individual items
        /// consistent.
        /// </summary>
        public override void SelectionChanged(object sender, int dummy)
        {
            //フィルター更新
            foreach (var item in Items)
            {
                item.NotifySelectionPropertyChanged();
            }
        }

        public override void NotifyTextChanged()
        {
            base.NotifyTextChanged();
        }
    }

    /// <summary>
    /// Builds the "all" item and then the four ShinkokushoStatus values, each tied to the given
    /// selector.
    /// </summary>
    public class HaigushaKojoStatusComboBoxSelection : EnumerableComboSelectionBase<HaigushaKojoStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<HaigushaKojoStatusFilter, Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            //個別
            Items.Add(new HaigushaKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new HaigushaKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            Items.Add(new HaigushaKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new HaigushaKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));

            foreach (var item in Items)
            {
                // Each item is wired to this combo's SelectionChanged. A later call builds new
                // items, and only those new items are wired to the new list.
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// Same layout as the other status combos, for HokenryoKojoStatusFilter.
    /// </summary>
    public class HokenryoKojoStatusComboBoxSelection : EnumerableComboSelectionBase<HokenryoKojoStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<HokenryoKojoStatusFilter, Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            //個別
            Items.Add(new HokenryoKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new HokenryoKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            Items.Add(new HokenryoKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new HokenryoKojoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The "all" item followed by the four 支給形態区分 values.
    /// </summary>
    public class PaymentTypeComboBoxSelection : EnumerableComboSelectionBase<PaymentTypeFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<PaymentTypeFilter, Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分>(selector));
            //個別
            Items.Add(new PaymentTypeItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分.月給制,selector));
            Items.Add(new PaymentTypeItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分.日給制, selector));
            Items.Add(new PaymentTypeItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分.時給制, selector));
            Items.Add(new PaymentTypeItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分.年俸, selector));

            foreach(var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The "all" item followed by the eight 従業員区分Type values.
    /// </summary>
    public class EmployeeKindComboBoxSelection : EnumerableComboSelectionBase<EmployeeKindFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<EmployeeKindFilter, Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type>(selector));
            //個別
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.役員, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_販管部門, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_製造部門, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_販管部門, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_製造直接部門, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_製造間接部門, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.家族従業員_事業所得, selector));
            Items.Add(new EmployeeKindItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.従業員区分Type.家族従業員_兼業不動産, selector));

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// Combines the working status items with a separate on/off filter, EnteredThisYearFilter, held
    /// in the selector given to the constructor.
    /// </summary>
    public class WorkingStatusComboBoxSelection : EnumerableComboSelectionBase<WorkingStatusFilter>
    {
        Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector _selector;
        public WorkingStatusComboBoxSelection(IEmployeeSelector selector)
        {
            _selector = selector;
        }

        /// <summary>
        /// Reading it reports whether EnteredThisYearFilter is present. Setting true adds an empty
        /// filter and setting false removes it, and the notification is raised even when the value
        /// does not change.
        /// </summary>
        public bool IsSelectingEnteredThisYear
        {
            get
            {
                return _selector.HasFilter(typeof(EnteredThisYearFilter));
            }
            set
            {
                if (value)
                {
                    _selector.AddEmptyFilter<EnteredThisYearFilter>();
                }
                else
                {
                    _selector.RemoveFilter(typeof(EnteredThisYearFilter));
                }
                NotifyPropertyChanged(() => IsSelectingEnteredThisYear);
            }
        }

        /// <summary>
        /// Having the entered-this-year filter counts as a selection even when no status item is
        /// checked.
        /// </summary>
        public override bool IsNoSelection
        {
            get
            {
                if (IsSelectingEnteredThisYear)
                {
                    return false;
                }
                return base.IsNoSelection;
            }
        }

        /// <summary>
        /// When disabled, removes EnteredThisYearFilter from the target, and the base call then
        /// removes WorkingStatusFilter under the same rule.
        /// </summary>
        public override void RemoveFilterIfDisabled(IEmployeeSelector targetSelector)
        {
            if (targetSelector.HasFilter(typeof(EnteredThisYearFilter)))
            {
                if (IsEnabled == false)
                {
                    targetSelector.RemoveFilter(typeof(EnteredThisYearFilter));
                }
            }
            base.RemoveFilterIfDisabled(targetSelector);
        }

        /// <summary>
        /// Enabled if EnteredThisYearFilter is present; otherwise enablement falls back to whether
        /// WorkingStatusFilter is present. Either filter alone is enough to enable the combo.
        /// </summary>
        public override void InitEnable(IEmployeeSelector selector)
        {
            this.IsEnabled = selector.HasFilter(typeof(EnteredThisYearFilter));
            if (!IsEnabled)
            {
                base.InitEnable(selector);
            }
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<WorkingStatusFilter, Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分>(selector));
            //個別
            Items.Add(new WorkingStatusItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.在職, selector));
            Items.Add(new WorkingStatusItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.退職_普通, selector));
            Items.Add(new WorkingStatusItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.入社前, selector));
            Items.Add(new WorkingStatusItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.退職通知済み, selector));
            Items.Add(new WorkingStatusItem(Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.休職_給与有り, selector));

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }

        /// <summary>
        /// Also refreshes the entered-this-year checkbox, because it reads its state from the
        /// selector.
        /// </summary>
        public override void NotifyTextChanged()
        {
            base.NotifyTextChanged();
            NotifyPropertyChanged(() => IsSelectingEnteredThisYear);
        }

    }

    /// <summary>
    /// Items come from the LocalGovInfos master data, with one item per entry after the "all" item,
    /// which receives the whole list.
    /// </summary>
    public class SubmitDestinationComboBoxSelection : EnumerableComboSelectionBase<SubmitDestinationFilter>
    {
        CommonMasterModel _commonMasterModel;

        public SubmitDestinationComboBoxSelection(CommonMasterModel commonMaster)
        {
            _commonMasterModel = commonMaster;
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            Items.Add(new CheckAllItemsSubmitDestination<SubmitDestinationFilter, long>(selector, _commonMasterModel.LocalGovInfos));

            foreach (var elem in _commonMasterModel.LocalGovInfos)
            {
                Items.Add((new SubmitDestinationItem(elem, selector, _commonMasterModel.LocalGovInfos)));
            }

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// Items come from SimeGroupList after the "all" item. The "all" item and each group item
    /// receive the whole SimeGroupInfo.
    /// </summary>
    public class SimeGroupComboBoxSelection : EnumerableComboSelectionBase<SimeGroupFilter>
    {
        CommonMasterModel _commonMasterModel;

        public SimeGroupComboBoxSelection(CommonMasterModel commonMaster)
        {
            _commonMasterModel = commonMaster;
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            Items.Add(new CheckAllItemsSimeGroup<SimeGroupFilter, long>(selector, _commonMasterModel.SimeGroupInfo));

            foreach (var elem in _commonMasterModel.SimeGroupInfo.SimeGroupList)
            {
                Items.Add((new SimeGroupItem(elem, selector, _commonMasterModel.SimeGroupInfo)));
            }

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The "all" item followed by the four ShinkokushoStatus values, for FuyoStatusFilter.
    /// </summary>
    public class FuyoStatusComboBoxSelection : EnumerableComboSelectionBase<FuyoStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<FuyoStatusFilter, Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            //個別
            Items.Add(new FuyoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new FuyoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            Items.Add(new FuyoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new FuyoStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));
            

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The same status layout, for ZenshokuStatusFilter.
    /// </summary>
    public class ZenshokuStatusComboBoxSelection : EnumerableComboSelectionBase<ZenshokuStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<ZenshokuStatusFilter, Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            //個別
            Items.Add(new ZenshokuStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new ZenshokuStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            Items.Add(new ZenshokuStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new ZenshokuStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));
            

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The same status layout, for JutakuLoanStatusFilter.
    /// </summary>
    public class JutakuLoanStatusComboBoxSelection : EnumerableComboSelectionBase<JutakuLoanStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<JutakuLoanStatusFilter, Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            //個別
            Items.Add(new JutakuLoanStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new JutakuLoanStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            Items.Add(new JutakuLoanStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new JutakuLoanStatusItem(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));
            

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// The "all" item followed by the four AdjustmentType values.
    /// </summary>
    public class SeisanStatusComboBoxSelection : EnumerableComboSelectionBase<SeisanStatusFilter>
    {
        public override void GenerateItems(IEmployeeSelector selector)
        {
            Items = new ObservableCollection<ICheckableItem>();
            //全て
            Items.Add(new CheckAllEnumerableItem<SeisanStatusFilter, Obtato.Kyuyo.DataContract.AdjustmentType>(selector));
            //個別
            Items.Add(new SeisanStatusItem(Obtato.Kyuyo.DataContract.AdjustmentType.給与精算, selector));
            Items.Add(new SeisanStatusItem(Obtato.Kyuyo.DataContract.AdjustmentType.賞与精算, selector));
            Items.Add(new SeisanStatusItem(Obtato.Kyuyo.DataContract.AdjustmentType.現金精算, selector));
            Items.Add(new SeisanStatusItem(Obtato.Kyuyo.DataContract.AdjustmentType.なし, selector));
            

            foreach (var item in Items)
            {
                item.SelectionChanged += SelectionChanged;
            }
        }
    }

    /// <summary>
    /// Works like the department combo, but counts FusenFilterItems and shows the Name of the
    /// single item's Key.
    /// </summary>
    public class FusenComboBoxSelection : ComboSelectionBase<FusenFilter>
    {
        private Obtato.Kyuyo.Nencho.BizService.Models.Employee.IEmployeeSelector _selector;

        public FusenComboBoxSelection(IEmployeeSelector selector)
        {
            _selector = selector;
        }

        /// <summary>
        /// True when the selector has no FusenFilter or the filter's item list is empty.
        /// </summary>
        public override bool IsNoSelection
        {
            get
            {
                if (!_selector.HasFilter(typeof(FusenFilter)))
                {
                    return true;
                }
                if (_selector.GetFilter<FusenFilter>(true).FusenFilterItems.Count == 0)
                {
                    return true;
                }
                return false;
            }
        }

        public override string ComboBoxText
        {
            get
            {
                if (this.IsNoSelection)
                {
                    return CommonResource.NoSelectionText;
                }
                FusenFilter filter = _selector.GetFilter<FusenFilter>(true);
                if (filter.FusenFilterItems.Count > 1)
                {
                    
                    return CommonResource.GetMultipleText(filter.FusenFilterItems.Count);
                }
                else
                {                    
                    // Exactly one item remains here, because IsNoSelection has already ruled out
                    // an empty list.
                    return filter.FusenFilterItems[0].Key.Name;
                }
            }
        }

        public override void GenerateItems(IEmployeeSelector selector)
        {
            //nothing
        }

        public override void SelectionChanged(object sender, int dummy)
        {
            //nothing
        }
    }
}
