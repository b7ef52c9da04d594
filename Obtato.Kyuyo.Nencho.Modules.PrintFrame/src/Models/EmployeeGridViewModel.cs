/*
 * Wraps an employee print model as one grid row and exposes its fields as display strings.
 * Selection and print-flag behaviour come from GridViewModelBase. Only the working status, payment
 * type and retirement day are converted; the other properties pass values through unchanged.
 */
using System;
using System.Globalization;
using System.Text;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class EmployeeGridViewModel : GridViewModelBase
    {
        /// <summary>
        /// Hides the base property with a typed view of the same object. It throws
        /// InvalidCastException if the wrapped model does not implement IEmployeeModelForPrint.
        /// </summary>
        public IEmployeeModelForPrint ModelForPrint { get { return (IEmployeeModelForPrint)base.ModelForPrint; } }
        public string コード { get { return ModelForPrint.Code; } }
        public string 名前 { get { return ModelForPrint.Name; } }
        public string フリガナ { get { return ModelForPrint.Ruby; } }
        public string 部門名 { get { return ModelForPrint.部門名; } }
        public string 部門名フル { get { return ModelForPrint.部門名フル; } }
        public string 就業状況 { get { return BizService.Util.WorkingStatusConverter.Convert(ModelForPrint.CurrentWorkingStatus); } }
        /// <summary>
        /// With no retirement day, this returns an empty string. When Is和暦表示する is set, the era text
        /// comes from JapaneseCalendarBindHelper. Otherwise the invariant-culture pattern
        /// yyyy/MM/dd is used, so the slashes do not depend on the machine's culture.
        /// </summary>
        public string 退職年月日
        {
            get
            {
                if (!ModelForPrint.RetirementDay.HasValue)
                    return "";
                if (ModelForPrint.Is和暦表示する)
                    return new Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.JapaneseCalendarBindHelper(ModelForPrint.RetirementDay.Value).Get和暦_ALPHA_DOT_SLASH();
                return ModelForPrint.RetirementDay.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }
        public string 支給形態 { get { return BizService.Util.PaymentSystemTypeConverter.Convert(ModelForPrint.支給形態); } }
        public string 締切日グループ { get { return ModelForPrint.締切日グループ名; } }
        public string 提出先市区町村名 { get { return ModelForPrint.提出先市区町村名; } }

        public EmployeeGridViewModel(IModelForPrint modelForPrint, IUnityContainer container)
            :base(modelForPrint,container)
        {
        }

    }
}
