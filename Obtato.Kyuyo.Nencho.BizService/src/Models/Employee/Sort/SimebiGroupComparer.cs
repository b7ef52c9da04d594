/*
 * Orders employees by their 締切日グループ並び順 value, then by code, then by Id; Descending negates the
 * result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class SimebiGroupComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;

        static CompareString _strComparer = new CompareString();

        public SimebiGroupComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            var simebiXVal = x.EmployeeBasicInfoData.締切日グループ並び順;
            var simebiYVal = y.EmployeeBasicInfoData.締切日グループ並び順;

            // Values 2 and 5 give -3, so the smaller sort value comes first when sorting
            // ascending.
            var comparisonValue = (int) (simebiXVal - simebiYVal);

            if (comparisonValue == 0)
            {
                comparisonValue = _strComparer.Compare(x.Code, y.Code);
                if (comparisonValue == 0)
                {
                    // The Id difference gives a fixed order when the group value and code are both
                    // equal.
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
