/*
 * Checkbox entry for one ShinkokushoStatus value in HokenryoKojoStatusFilter, with its label taken
 * from ShinkokushoStatusConverter. Its select-all step fills the selector's filter with the listed
 * statuses.
 */
using System;
using System.Text;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Util;
using static Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class HokenryoKojoStatusItem : CheckableFilterItemBase<HokenryoKojoStatusFilter, ShinkokushoStatus>
    {
        public HokenryoKojoStatusItem(ShinkokushoStatus targetType, IEmployeeSelector selector)
            : base(targetType, selector)
        {

        }

        public override string Name
        {
            get { return ShinkokushoStatusConverter.Convert(this.RelatedData); }
        }

        protected override void SetAllFilter()
        {
            HokenryoKojoStatusFilter filter = _selector.GetFilter<HokenryoKojoStatusFilter>(true);

            // Adds four fixed statuses to the filter returned by GetFilter with true. A status not
            // listed here is never added by this step.
            filter.Statuses.Add(ShinkokushoStatus.未処理);
            filter.Statuses.Add(ShinkokushoStatus.途中);
            filter.Statuses.Add(ShinkokushoStatus.完了);
            filter.Statuses.Add(ShinkokushoStatus.不要);
        }
    }
}
