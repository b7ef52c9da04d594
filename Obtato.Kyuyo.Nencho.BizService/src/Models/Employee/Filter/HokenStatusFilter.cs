/*
 * Decides whether an employee passes a declaration-status filter: the employee is kept only when
 * the processing state of their 生命保険料等申告書 appears in the Statuses collection inherited from
 * ShinkokushoStatusFilterBase.
 */
using System;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.ServiceContract.Contexts;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// 保険料控除申告書申告状況用フィルタークラス
    /// </summary>
    public class HokenStatusFilter : ShinkokushoStatusFilterBase
    {
        /// <summary>
        /// クラス初期化を行う
        /// </summary>
        internal HokenStatusFilter()
        {
        }

        /// <summary>
        /// 処理対象かどうか
        /// </summary>
        /// <param name="employee">判定対象従業員データ</param>
        /// <returns>true:処理対象 false:処理対象外</returns>
        public override bool IsDisplayable(EmployeeModel employee)
        {
            // Only this one declaration's state is compared, and other declarations' states are
            // ignored; an empty Statuses collection matches nothing, so then every employee is
            // excluded.
            if (this.Statuses.Contains(employee.EmployeeNenchoStatusData.生命保険料等申告書の処理状態))
            {
                return true;
            }

            return false;
        }
    }
}
