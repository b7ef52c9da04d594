/*
 * Shared select-all entry for a filter group. Its checkbox is derived from the selector's
 * FilterType filter, not from a value of its own. Setting the checkbox either removes that filter
 * or empties it. Subclasses only supply the total through GetTotalFilterCount.
 */
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public abstract class CheckAllItemsBase<FilterType, EnumType> : CheckableFilterItemBase<FilterType, EnumType>
        where FilterType : IFilter 
    {
        protected abstract int GetTotalFilterCount();

        public CheckAllItemsBase(IEmployeeSelector selector)
            : base(selector)
        {

        }

        #region ItemModel実装
        public override string Name
        {
            get
            {
                return "全選択（解除）";
            }
        }

        public override bool? IsChecked
        {
            set
            {
                if (value == true)
                {
                    // With no filter present, checking changes nothing and raises no notice,
                    // because a missing filter already reads as all checked.
                    if (!_selector.HasFilter(typeof(FilterType))) return;

                    // All values are selected by removing the filter, not by filling it.
                    _selector.RemoveFilter(typeof(FilterType));
                }
                else if (value == false)
                {
                    // Clearing the filter leaves a count of zero, which the getter reports as
                    // false. A null value skips both branches but still notifies.
                    _selector.GetFilter<FilterType>(true).ClearFilter();
                }

                NotifyPropertyChanged(() => IsChecked);
                NotifySelectionChanged();
            }
            get
            {
                if (!_selector.HasFilter(typeof(FilterType)))
                {
                    return true;
                }

                FilterType filter = _selector.GetFilter<FilterType>(true);

                var allCount = GetTotalFilterCount();

                // With a total of 4, a count of 4 gives true, 0 gives false and 2 gives null, the
                // indeterminate state.
                if (filter.CountOfFilter() == allCount)
                {
                    return true;
                }
                else if (filter.CountOfFilter() == 0)
                {
                    return false;
                }
                else
                {
                    return null;
                }
            }
        }

        protected override void SetAllFilter()
        {

        }

        public override bool IsAllSelectorItem
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
