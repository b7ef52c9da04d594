using System.Collections.Generic;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 年税額算出のモデル. The shell (part 055) registers it as a singleton, the employee grid
    /// (part 069) resolves it, and the annual-tax dialog of the over/under-payment list (part 033)
    /// runs the calculation through it.
    /// </summary>
    public class NenzeigakuModel
    {
        /// <summary>給与側のサービス</summary>
        private readonly IKyuyoService _service;

        public NenzeigakuModel(IKyuyoService service)
        {
            _service = service;
        }

        /// <summary>
        /// 指定した従業員の年税額算出を給与側に依頼します。The payroll program recounts the
        /// year's pay of these employees and works out their annual tax; any answer but success
        /// (such as its window being busy with a dialog) is Failed.
        /// </summary>
        public CalcResult 税額算出実行(List<long> employeeIds)
        {
            return _service.CalculateAnnualIncome(employeeIds) == CalculateAnnualIncomeResult.Succeed
                ? CalcResult.Succeed
                : CalcResult.Failed;
        }

        /// <summary>年税額算出の結果</summary>
        public enum CalcResult
        {
            /// <summary>失敗</summary>
            Failed = 0,
            /// <summary>成功</summary>
            Succeed = 1,
        }
    }
}
