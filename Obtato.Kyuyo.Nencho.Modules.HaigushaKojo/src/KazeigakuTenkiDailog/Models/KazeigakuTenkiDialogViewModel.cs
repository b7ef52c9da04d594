/*
 * Holds what the dialog binds to: the employee grid's view model, given once at construction and
 * only read afterwards, and the chosen calculation period. The presenter sets Term from the
 * master's saved period right after construction, so the 一月から十二月 default shows only if nothing
 * overwrites it, and it reads Term back when the run starts.
 */
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog.Models
{
    /// <summary>
    /// 課税支給額転記ダイアログ用のViewModelです
    /// </summary>
    public class KazeigakuTenkiDialogViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// 従業員ごとのグリッドViewModel
        /// </summary>
        private EmployeeGridViewModel employeeGridModel;

        /// <summary>
        /// 年税額算出対象期間設定
        /// </summary>
        private CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 term
           = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.一月から十二月;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KazeigakuTenkiDialogViewModel(EmployeeGridViewModel employeeGridModel)
        {
            // Stored as given with no null check, so a null argument makes EmpGridViewModel return
            // null.
            this.employeeGridModel = employeeGridModel;
        }

        /// <summary>
        /// 従業員ごとのグリッドViewModel
        /// </summary>
        public EmployeeGridViewModel EmpGridViewModel
        {
            get { return this.employeeGridModel; }
        }

        /// <summary>
        /// 年税額算出対象期間設定
        /// </summary>
        public CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 Term
        {
            get
            {
                return this.term;
            }
            set
            {
                //データが同じでない場合にのみ更新する
                if (this.term != value)
                {
                    this.term = value;
                    // Raised after the field is assigned, so bound controls that read Term on
                    // notification get the new period.
                    this.NotifyPropertyChanged(() => this.Term);
                }
            }
        }
    }
}
