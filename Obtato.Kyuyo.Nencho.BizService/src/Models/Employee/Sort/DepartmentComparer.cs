/*
 * Orders employees by their department's sort weight, looked up through the department manager,
 * then by code, then by ID. Descending order negates the final result, so the code and ID
 * tie-breaks are reversed too.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Util;
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    /// <summary>
    /// 所属部門でソートするJobクラス
    /// </summary>
    public class DepartmentComparer : IComparer<EmployeeModel>
    {
        /// <summary>
        /// 比較用静的クラス
        /// </summary>
        private static CompareString _strComparer = new CompareString();

        /// <summary>
        /// 比較順を表す値
        /// </summary>
        private ListSortDirection _direction;

        private IDepartmentModelManager _departments;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="departments"></param>
        public DepartmentComparer(ListSortDirection direction, IDepartmentModelManager departments)
        {
            _direction = direction;
            _departments = departments;
        }

        /// <summary>
        /// 従業員クラスを比較する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            // Both departments are looked up on every comparison, using each employee's
            // DepartmentId.
            DepartmentModel xDepartment = _departments.GetDepartment(x.DepartmentId);
            DepartmentModel yDepartment = _departments.GetDepartment(y.DepartmentId);

            // Weights 10 and 20 give -10, putting x first in ascending order. Employees in
            // departments of equal weight fall through to the code comparison.
            int result = xDepartment.ソート順重み - yDepartment.ソート順重み;

            // 続いてコードで比較
            if (result == 0)
            {
                result = _strComparer.Compare(x.Code, y.Code);

                // 最後にIDで比較
                if (result == 0)
                {
                    result = (int)(x.Id - y.Id);
                }
            }
            if (_direction == ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                // Negation flips only the sign, so a result of -10 becomes 10 and x moves after y.
                return -1 * result;
            }
        }
    }
}
