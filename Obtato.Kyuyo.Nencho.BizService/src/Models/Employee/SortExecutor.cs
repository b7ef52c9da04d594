/*
 * Sorts a sequence of employees by the requested sort kind and direction. GetComparer maps the
 * SortMethod to a comparer, passing the department manager or the common master model only to the
 * comparers that take them. Execute copies the input into a new list and sorts that copy, leaving
 * the caller's sequence in its original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    public class SortExecutor
    {
        /// <summary>
        /// 会社基本設定
        /// </summary>
        private CommonMasterModel _commonMaster;
        /// <summary>
        /// 部門一覧リスト
        /// </summary>
        private IDepartmentModelManager _departments;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="commonMaster"></param>
        /// <param name="departments"></param>
        public SortExecutor(CommonMasterModel commonMaster, IDepartmentModelManager departments)
        {
            _commonMaster = commonMaster;
            _departments = departments;
        }

        /// <summary>
        /// 並び順設定に合わせてComparerを取得する。
        /// </summary>
        /// <param name="sortMethod"></param>
        /// <returns></returns>
        protected virtual IComparer<EmployeeModel> GetComparer(SortMethod sortMethod)
        {
            // GetComparer is virtual, so a subclass can add or change the mapping from sort kinds
            // to comparers.
            switch (sortMethod.SortKind)
            {
                case SortKind.従業員コード:
                    return new CodeComparer(sortMethod.Direction);

                case SortKind.支給形態:
                    return new PaymentTypeComparer(sortMethod.Direction);

                case SortKind.就業状況:
                    return new WorkingStatusComparer(sortMethod.Direction);

                case SortKind.退職年月日:
                    return new RetirementDateComparer(sortMethod.Direction);

                case SortKind.締切日グループ:
                    return new SimebiGroupComparer(sortMethod.Direction);

                case SortKind.入社年月日:
                    return new EntranceDateComparer(sortMethod.Direction);

                case SortKind.所属部門:
                    return new DepartmentComparer(sortMethod.Direction, _departments);

                case SortKind.報告書提出先:
                    return new PaymentReportDestinationComparer(sortMethod.Direction, _commonMaster);

                case SortKind.従業員名:
                    return new NameComparer(sortMethod.Direction);

                // Any SortKind not listed above falls back to employee code order.
                default:
                    return new CodeComparer(sortMethod.Direction);
            }
        }

        /// <summary>
        /// ソートを実行する
        /// </summary>
        /// <param name="employees"></param>
        /// <param name="sortMethod"></param>
        /// <returns></returns>
        public IEnumerable<EmployeeModel> Execute(IEnumerable<EmployeeModel> employees, SortMethod sortMethod)
        {
            IComparer<EmployeeModel> comparer = GetComparer(sortMethod);

            // List<T>.Sort is not stable, so employees that compare as equal may end up in any
            // order; the code and department comparers break remaining ties by ID.
            List<EmployeeModel> list = employees.ToList<EmployeeModel>();
            list.Sort(comparer);
            return list;
        }
    }
}
