/*
 * Orders employees by current working status in a fixed rank, then by code, then by Id.
 * GetWorkingStatusWeight ranks the two 退職 states first, then 在職, 休職_給与有り and 出向中, and throws for
 * any other status, so one unlisted status makes the whole sort fail. Descending negates the
 * combined result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class WorkingStatusComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;

        static CompareString _strComparer = new CompareString();

        int GetWorkingStatusWeight(EmployeeBasicInfoData.就業状況区分 kind)
        {
            switch (kind)
            {
                case EmployeeBasicInfoData.就業状況区分.退職_普通:
                    return 0;
                case EmployeeBasicInfoData.就業状況区分.退職通知済み:
                    return 1;
                case EmployeeBasicInfoData.就業状況区分.在職:
                    return 2;
                case EmployeeBasicInfoData.就業状況区分.休職_給与有り:
                    return 3;
                case EmployeeBasicInfoData.就業状況区分.出向中:
                    return 4;
                default:
                    throw new Exception("定義されていない就業状況区分です。");
            }
        }

        public WorkingStatusComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            // Reads CurrentWorkingStatus, not the 就業状況 in the basic info that
            // RetirementDateComparer uses.
            int xWorkWeight = GetWorkingStatusWeight(x.CurrentWorkingStatus);
            int yWorkWeight = GetWorkingStatusWeight(y.CurrentWorkingStatus);

            // 在職 (2) against 出向中 (4) gives -2, so the 在職 employee comes first when sorting
            // ascending.
            var comparisonValue = xWorkWeight - yWorkWeight;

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
                // Negating reverses status, code and Id order together.
                return -1 * comparisonValue;
            }
        }
    }
}
