/*
 * Orders employees by the ruby reading of the family name, then of the personal name, then by code
 * and finally by Id difference, comparing strings with the shared CompareString. Descending
 * negates the final value, so every level reverses.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class NameComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;
        
        static CompareString _strComparer = new CompareString();
        
        public NameComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            var comparisonValue = _strComparer.Compare(x.FamilyNameRuby, y.FamilyNameRuby);
            if (comparisonValue == 0)
            {
                comparisonValue = _strComparer.Compare(x.PersonalNameRuby, y.PersonalNameRuby);
                if (comparisonValue == 0)
                {
                    comparisonValue = _strComparer.Compare(x.Code, y.Code);
                    if (comparisonValue == 0)
                    {
                        // This is the last tie-break, so distinct employees with identical
                        // readings and codes still get a fixed order; Ids 3 and 7 give -4.
                        comparisonValue = (int) (x.Id - y.Id);
                    }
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
