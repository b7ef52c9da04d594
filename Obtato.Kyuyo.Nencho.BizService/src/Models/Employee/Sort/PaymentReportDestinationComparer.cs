/*
 * Orders employees by the display order of the local government that is their payment report
 * destination, then by code, then by Id. On every comparison, the destination ID in each
 * employee's declaration base info is looked up in the common master, and DispOrder is read from
 * the result with no null check.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class PaymentReportDestinationComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;
        /// <summary>
        /// Source of the local government entries; this class does not change it.
        /// </summary>
        private CommonMasterModel _commonMaster;

        static CompareString _strComparer = new CompareString();

        public PaymentReportDestinationComparer(ListSortDirection direction, CommonMasterModel commonMaster)
        {
            this._direction = direction;
            this._commonMaster = commonMaster;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {

            var xLocalInfo = this._commonMaster.FindLocalGovInfo(x.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId);
            var yLocalInfo = this._commonMaster.FindLocalGovInfo(y.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId);

            // DispOrder 3 against 5 gives -2, which puts x first when sorting ascending.
            var comparisonValue = (int) (xLocalInfo.DispOrder - yLocalInfo.DispOrder);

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
