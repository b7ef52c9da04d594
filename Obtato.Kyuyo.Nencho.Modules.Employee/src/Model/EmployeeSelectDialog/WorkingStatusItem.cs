/*
 * Checkbox entry for one 就業状況区分 value in WorkingStatusFilter, with its label taken from
 * WorkingStatusConverter. Its select-all step fills the filter with the listed values.
 */
using System;
using System.Text;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Util;
using static Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class WorkingStatusItem : CheckableFilterItemBase<WorkingStatusFilter, 就業状況区分>
    {
        public WorkingStatusItem(就業状況区分 workingStatus, IEmployeeSelector selector)
            : base(workingStatus, selector)
        {

        }

        public override string Name
        {
            get { return WorkingStatusConverter.Convert(this.RelatedData); }
        }

        protected override void SetAllFilter()
        {
            WorkingStatusFilter filter = _selector.GetFilter<WorkingStatusFilter>(true);

            // Adds five fixed 就業状況区分 values to the filter returned by GetFilter with true. A value
            // not listed here is never added by this step.
            filter.WorkingStatus.Add(就業状況区分.在職);
            filter.WorkingStatus.Add(就業状況区分.退職_普通);
            filter.WorkingStatus.Add(就業状況区分.入社前);
            filter.WorkingStatus.Add(就業状況区分.退職通知済み);
            filter.WorkingStatus.Add(就業状況区分.休職_給与有り);
        }
    }
}
