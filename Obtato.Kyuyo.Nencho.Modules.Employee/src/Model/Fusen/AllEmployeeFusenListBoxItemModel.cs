/*
 * Models the list box entry labelled 絞り込み無し: its check mirrors whether the selector holds a
 * FusenFilter, and checking it removes that filter.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen
{
    public class AllEmployeeFusenListBoxItemModel : FusenListBoxItemModel
    {
        public AllEmployeeFusenListBoxItemModel(FusenListBoxViewModel parent, IEmployeeSelector selector, LabelFilterModelCollection collection, List<LabelFilterModel> relatedFusens)
            : base(parent, collection, selector, "絞り込み無し", null, null, relatedFusens)
        {
        }
        /// <summary>
        /// Checked exactly when the selector yields no FusenFilter; only the check state changes,
        /// not the filter.
        /// </summary>
        public override void ReflectFilterStatus()
        {
            if (_selector.GetFilter<FusenFilter>(false) == null)
            {
                ReflectCheckStatusWithoutReflectToFilter(true);
            }
            else
            {
                ReflectCheckStatusWithoutReflectToFilter(false);
            }
        }
        /// <summary>
        /// Unchecking does nothing; checking removes the FusenFilter only if one is present.
        /// </summary>
        protected override void ReflectCheckStatusToFilter()
        {
            if (_isChecked == false)
                return;
            if (!_selector.HasFilter(typeof(FusenFilter)))
                return;

            _selector.RemoveFilter(typeof(FusenFilter));
        }
    }
}
