/*
 * Check-box items for an employee selection dialog, each bound to one value of a filter that an
 * IEmployeeSelector holds. CheckableFilterItemBase reads and writes its check state through the
 * selector's filter of its FilterType. That filter is the only shared state, so every item of one
 * filter type reflects the same data. A missing filter counts as every value checked. Each
 * subclass supplies a display name through a converter and a SetAllFilter that adds every value,
 * so the first uncheck can start from a full set.
 */
using System;
using System.Linq;
using System.Text;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class CheckAllItemsSimeGroup<FilterType, EnumType> : CheckAllItemsBase<FilterType, EnumType> where FilterType : IFilter
    {
        private CommonMasterContainerData.SimeGroupInfoData _allSimeGroup;


        public CheckAllItemsSimeGroup(IEmployeeSelector selector, CommonMasterContainerData.SimeGroupInfoData allSimeGroup)
            : base(selector)
        {
            _allSimeGroup = allSimeGroup;
        }

        /// <summary>
        /// The total is the size of the full list passed to the constructor, not of the current
        /// filter.
        /// </summary>
        protected override int GetTotalFilterCount()
        {            
            return _allSimeGroup.SimeGroupList.Count;
        }
    }

    public class EmployeeKindItem : CheckableFilterItemBase<EmployeeKindFilter, EmployeeBasicInfoData.従業員区分Type>
    {

        public EmployeeKindItem(EmployeeBasicInfoData.従業員区分Type targetType, IEmployeeSelector selector)
            : base(targetType,selector)
        {
        }

        public override string Name
        {
            get
            {
                return BizService.Util.EmployeeKindConverter.Convert(RelatedData);
            }
        }

        /// <summary>
        /// Adds every employee kind in a fixed order; RemoveFilter calls this when the filter is
        /// empty, so the value being unchecked is then removed from a full set.
        /// </summary>
        protected override void SetAllFilter()
        {
            var filter = _selector.GetFilter<EmployeeKindFilter>(true);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.役員);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_販管部門);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_製造部門);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.従業員_販管部門);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.従業員_製造直接部門);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.従業員_製造間接部門);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.家族従業員_事業所得);
            filter.EmployeeKind.Add(EmployeeBasicInfoData.従業員区分Type.家族従業員_兼業不動産);
        }
    }

    public class JutakuLoanStatusItem : CheckableFilterItemBase<JutakuLoanStatusFilter, EmployeeNenchoStatusData.ShinkokushoStatus>
    {

        public JutakuLoanStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus targetType, IEmployeeSelector selector)
            : base(targetType,selector)
        {
        }

        public override string Name
        {
            get
            {
                return BizService.Util.ShinkokushoStatusConverter.Convert(RelatedData);
            }
        }

        /// <summary>
        /// Fills the filter with all four statuses so an uncheck from the empty state leaves the
        /// other three.
        /// </summary>
        protected override void SetAllFilter()
        {
            var filter = _selector.GetFilter<JutakuLoanStatusFilter>(true);
            filter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
            filter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
            filter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
            filter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }
    }

    public class SeisanStatusItem : CheckableFilterItemBase<SeisanStatusFilter, AdjustmentType>
    {

        public SeisanStatusItem(AdjustmentType targetType, IEmployeeSelector selector)
            : base(targetType,selector)
        {
        }

        public override string Name
        {
            get
            {
                return BizService.Util.SeisanStatusConverter.Convert(RelatedData);
            }
        }

        /// <summary>
        /// Fills the filter with all four adjustment types, for the same empty-filter case in
        /// RemoveFilter.
        /// </summary>
        protected override void SetAllFilter()
        {
            var filter = _selector.GetFilter<SeisanStatusFilter>(true);
            filter.AdjustmentTypes.Add(AdjustmentType.給与精算);
            filter.AdjustmentTypes.Add(AdjustmentType.賞与精算);
            filter.AdjustmentTypes.Add(AdjustmentType.現金精算);
            filter.AdjustmentTypes.Add(AdjustmentType.なし);
        }
    }

    public abstract class CheckableFilterItemBase<FilterType, DataType> : NotifyPropertyChangedObject, ICheckableItem where FilterType : IFilter
    {
        public DataType RelatedData;
        protected IEmployeeSelector _selector;

        /// <summary>
        /// Nullable to fit the ICheckableItem check box; a null value changes no filter but still
        /// raises both notifications.
        /// </summary>
        public virtual bool? IsChecked
        {
            get
            {
                // With no filter of this type registered, nothing is narrowed, so every item
                // reports checked.
                if( !_selector.HasFilter(typeof(FilterType)) )
                    return true;

                return _selector.GetFilter<FilterType>(true).Contains(RelatedData);
            }
            set
            {
                if (value == true)
                {
                    AddFilter();
                }
                else if (value == false)
                {
                    RemoveFilter();
                }

                // Raises the property change first, then SelectionChanged with UpdateBySelf, so
                // listeners can tell this item changed it.
                NotifyPropertyChanged(() => IsChecked);
                NotifySelectionChanged();
            }
        }

        protected virtual void AddFilter()
        {
            // Asked with false, the selector may return null. No filter already means every value
            // is shown, so checking has nothing to add.
            var filter = _selector.GetFilter<FilterType>(false);
            if (filter == null)
                return;

            // Skips a value that is already present so it is not added twice.
            if (filter.Contains(RelatedData))
                return;

            filter.AddFilter(RelatedData);
        }

        protected abstract void SetAllFilter();

        protected virtual void RemoveFilter()
        {
            var filter = _selector.GetFilter<FilterType>(true);
            
            // An empty filter is first filled with every value. For example, with four statuses
            // and none stored, unchecking 途中 leaves 未処理, 完了 and 不要 rather than an empty filter.
            if (filter.CountOfFilter() == 0)
                SetAllFilter();


            if (!filter.Contains(RelatedData))
                return;
            
            filter.RemoveFilter(RelatedData);
        }

        public CheckableFilterItemBase(DataType relatedData, IEmployeeSelector selector)
        {
            this.RelatedData = relatedData;
            this._selector = selector;
        }

        /// <summary>
        /// RelatedData keeps its default value with this constructor.
        /// </summary>
        public CheckableFilterItemBase(IEmployeeSelector selector)
        {
            _selector = selector;
        }

        public virtual string Name
        {
            // Empty by default; each value item overrides it with its converter's text.
            get { return ""; }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        protected virtual void NotifySelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, SelectionState.UpdateBySelf);
            }
        }

        public virtual void NotifySelectionPropertyChanged()
        {
            NotifyPropertyChanged(() => IsChecked);
        }

        /// <summary>
        /// Value items report false; overridable so an item standing for all values can report
        /// true.
        /// </summary>
        public virtual bool IsAllSelectorItem
        {
            get { return false; }
        }
    }
}
