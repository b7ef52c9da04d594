/*
 * Orders employees by retirement, then by code, then by Id. CompareByRetirementStatus applies
 * EmployeeBizLogic.Is在籍中 to each employee's 就業状況: two employees still enrolled tie, a retired
 * employee sorts before an enrolled one, and two retired employees are ordered by 退職年月日. Ascending
 * therefore lists retired employees by date first and enrolled ones after them by code; Descending
 * reverses all of it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class RetirementDateComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;
        
        static CompareString _strComparer = new CompareString();

        public RetirementDateComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        /// <summary>
        /// Returns -1, 0 or 1 when at least one employee is enrolled, and the date's CompareTo
        /// result when both are retired.
        /// </summary>
        int CompareByRetirementStatus(EmployeeModel x, EmployeeModel y)
        {
            //在籍従業員同士分は0で返す(0で返すのでそれ以外はすべて退職従業員)
            if (EmployeeBizLogic.Is在籍中(x.EmployeeBasicInfoData.就業状況)
                && EmployeeBizLogic.Is在籍中(y.EmployeeBasicInfoData.就業状況) )
            {
                return 0;
            }
            else if (!EmployeeBizLogic.Is在籍中(x.EmployeeBasicInfoData.就業状況)
                    && EmployeeBizLogic.Is在籍中(y.EmployeeBasicInfoData.就業状況))
            {
                return -1;
            }
            else if (EmployeeBizLogic.Is在籍中(x.EmployeeBasicInfoData.就業状況)
                    && !EmployeeBizLogic.Is在籍中(y.EmployeeBasicInfoData.就業状況))
            {
                return 1;
            }
            //残りは退職従業員同士
            else
            {
                var xVal = x.EmployeeBasicInfoData.退職年月日;
                var yVal = y.EmployeeBasicInfoData.退職年月日;
                return xVal.CompareTo(yVal);
            }
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            // A 0 here, as for two enrolled employees or equal retirement dates, passes the
            // decision to the code and then the Id.
            var comparisonValue = CompareByRetirementStatus(x, y);

            if (comparisonValue == 0)
            {
                comparisonValue = _strComparer.Compare(x.Code, y.Code);
                if (comparisonValue == 0)
                {
                    comparisonValue = (int) (x.Id - y.Id);
                }
            }

            if (_direction == ListSortDirection.Ascending)
            {
                return comparisonValue;
            }
            else
            {
                return -1 * comparisonValue;
            }
        }
    }
}
