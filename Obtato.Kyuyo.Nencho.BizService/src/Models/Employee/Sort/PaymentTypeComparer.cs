/*
 * Orders employees by payment type in a fixed rank, then by code, then by Id. GetPaymentTypeWeight
 * maps the four known payment types to 0 through 3 and throws for any other value, so the sort
 * fails outright if one employee has an unlisted type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class PaymentTypeComparer : IComparer<EmployeeModel>
    {
        private ListSortDirection _direction = ListSortDirection.Ascending;

        static CompareString _strComparer = new CompareString();

        int GetPaymentTypeWeight(EmployeeBasicInfoData.支給形態区分 kind)
        {
            switch (kind)
            {
                case EmployeeBasicInfoData.支給形態区分.常用雇用者:
                    return 0;
                case EmployeeBasicInfoData.支給形態区分.日雇雇用者:
                    return 1;
                case EmployeeBasicInfoData.支給形態区分.議員役員:
                    return 2;
                case EmployeeBasicInfoData.支給形態区分.税務署提出者:
                    return 3;
                default:
                    throw new Exception("定義されていない支給区分です。");
            }
        }

        public PaymentTypeComparer(ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(EmployeeModel x, EmployeeModel y)
        {
            int xPaymentWeight = GetPaymentTypeWeight(x.PaymentType);
            int yPaymentWeight = GetPaymentTypeWeight(y.PaymentType);

            // 日雇雇用者 against 議員役員 gives 1 - 2 = -1, so the 日雇雇用者 employee comes first when sorting
            // ascending. Weights only span 0 to 3, so this difference stays between -3 and 3.
            var comparisonValue = xPaymentWeight - yPaymentWeight;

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
                // Negating reverses payment type, code and Id order together.
                return -1 * comparisonValue;
            }
        }
    }
}
