/*
 * Builds one print row per employee from the employee model and that employee's withholding slip
 * data. The row's name, zero-tax flag and submission flags are all computed once in the
 * constructor. They are not recomputed if the source objects later change.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.DataContract;
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    public class HouteiJyugyoinbetsuModel : NullModelForPrint
    {
        private EmployeeModel _employeeModel;
        private GensenChoshuhyoInfoData _gensenChoshuhyoData;

        // Read&Writeプロパティ
        public bool IsSummary { get; set; }

        // 帳票レイアウト用プロパティ
        public string 名称 { get; protected set; }
        /// <summary>
        /// Nullable so the printed form can leave the cell blank; it is only ever true or null,
        /// never false.
        /// </summary>
        public bool? Is源泉徴収税額なし { get; protected set; }
        public bool Is源泉徴収票提出あり { get; protected set; }
        public bool Is源泉徴収票提出手入力 { get; protected set; }


        #region constructor

        /// <summary>
        /// Leaves every layout property at its default and registers no values.
        /// </summary>
        public HouteiJyugyoinbetsuModel() { }
        public HouteiJyugyoinbetsuModel(EmployeeModel empModel, GensenChoshuhyoInfoData chosyuhyoInfo)
        {
            // Both sources are required, because every printed value is read from one of them.
            if (empModel == null || chosyuhyoInfo == null)
                throw new ArgumentException();

            _employeeModel = empModel;
            _gensenChoshuhyoData = chosyuhyoInfo;

            RegisterPropertyValues();
        }
        #endregion constructor

        // 印刷データ登録
        private void RegisterPropertyValues()
        {
            if (_employeeModel == null || _gensenChoshuhyoData == null) return;
            
            名称 = _employeeModel.FullName;

            decimal 源泉徴収税額 = default(decimal);
            // Employees subject to year-end adjustment use the finalized annual tax from their
            // adjustment summary; all others use withholding computed from their payment summary.
            if (EmployeeBizLogic.Is年調対象(_employeeModel))
                源泉徴収税額 = TaxCalculator.確定年税額の計算(_employeeModel.NenchoSummaryData);
            else
                源泉徴収税額 = TaxCalculator.源泉徴収税額の計算(_employeeModel.PaymentSummaryData);

            // For example, a computed tax of 0 gives true, while 1200 gives null.
            Is源泉徴収税額なし = (源泉徴収税額 == decimal.Zero) ? true : default(bool?);     // プリント時はfalseは印字しない。trueのときのみ印字するので、falseのときはnullを入れておく。
            Is源泉徴収票提出あり = _gensenChoshuhyoData.税務署提出有無;
            Is源泉徴収票提出手入力 = _gensenChoshuhyoData.税務署提出有無手入力フラグ;
        }
    }
}
