/*
 * Orders employees by code through CompareString and breaks ties by the difference of their IDs.
 * For descending order it flips the sign of the whole result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class CodeComparer : IComparer<EmployeeModel>
    {
        /// <summary>
        /// 比較用静的クラス
        /// </summary>
        private static CompareString _strComparer = new CompareString();

        /// <summary>
        /// 比較順を表す値
        /// </summary>
        private ListSortDirection _direction;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="direction"></param>
        public CodeComparer(ListSortDirection direction)
        {
            _direction = direction;
        }

        /// <summary>
        /// 従業員クラスを比較する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            int result = _strComparer.Compare(x.Code, y.Code);

            // 最後にIDで比較
            if (result == 0)
            {
                // For equal codes, IDs 5 and 3 give 2, so the employee with ID 3 comes first in
                // ascending order and last in descending order.
                result = (int)(x.Id - y.Id);
            }
            if (_direction == ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                return -1 * result;
            }
        }
    }
}
