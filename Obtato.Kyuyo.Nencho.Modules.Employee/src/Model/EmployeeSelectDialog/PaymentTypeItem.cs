/*
 * Checkbox entry for one 支給形態区分 value in PaymentTypeFilter, with its label taken from
 * PaymentSystemTypeConverter. Its select-all step fills the filter with the listed values.
 */
using System;
using System.Text;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Util;
using static Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class PaymentTypeItem : CheckableFilterItemBase<PaymentTypeFilter, 支給形態区分>
    {
        public PaymentTypeItem(支給形態区分 paymentType, IEmployeeSelector selector)
            : base(paymentType, selector)
        {

        }

        public override string Name
        {
            get { return PaymentSystemTypeConverter.Convert( this.RelatedData ); }
        }

        protected override void SetAllFilter()
        {
            PaymentTypeFilter filter = _selector.GetFilter<PaymentTypeFilter>(true);

            // Adds four fixed 支給形態区分 values to the filter returned by GetFilter with true. A value
            // not listed here is never added by this step.
            filter.PaymentTypes.Add(支給形態区分.月給制);
            filter.PaymentTypes.Add(支給形態区分.日給制);
            filter.PaymentTypes.Add(支給形態区分.時給制);
            filter.PaymentTypes.Add(支給形態区分.年俸);
        }
    }
}
