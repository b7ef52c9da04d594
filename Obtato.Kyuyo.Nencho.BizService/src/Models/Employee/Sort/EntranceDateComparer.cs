/*
 * Orders employees by entry date, breaks ties by employee code using CompareString, and then by
 * the difference of their Ids; for Descending the whole result is negated, so the tie-breaks
 * reverse too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class EntranceDateComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;

        /// <summary>
        /// Shared by all instances of this comparer.
        /// </summary>
        static CompareString _strComparer = new CompareString();

        public EntranceDateComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            var dateX = x.EmployeeBasicInfoData.入社年月日;
            var dateY = y.EmployeeBasicInfoData.入社年月日;

            // When sorting ascending, the earlier date comes first.
            var comparisonValue = dateX.CompareTo(dateY);

            if (comparisonValue == 0)
            {
                comparisonValue = _strComparer.Compare(x.Code, y.Code);
                if (comparisonValue == 0)
                {
                    // Ids 7 and 3 give 4, which places 7 after 3 when sorting ascending.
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
