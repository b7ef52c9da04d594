/*
 * Select-all entry for filters over an enum. Its total is the number of names that EnumType
 * declares, and CheckAllItemsBase compares that total with the filter's count.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class CheckAllEnumerableItem<FilterType, EnumType> : CheckAllItemsBase<FilterType, EnumType>
        where FilterType : IFilter
    {
        public CheckAllEnumerableItem(IEmployeeSelector selector)
            : base(selector)
        {
        }

        protected override int GetTotalFilterCount()
        {
            // Aliased enum names are counted separately.
            return Enum.GetNames(typeof(EnumType)).Length;
        }
    }
}
