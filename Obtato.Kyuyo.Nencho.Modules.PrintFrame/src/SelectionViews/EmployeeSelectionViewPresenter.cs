/*
 * Sorts the rows of the employee selection grid when a column is chosen for sorting. DoSort maps
 * the column caption to a comparison chain, sorts the view model's rows with it, and reverses them
 * for descending order. It then renumbers the rows, makes the grid sort only on its 並び順 field, and
 * records the chosen sort on the view model. Every chain first compares the chosen column's key,
 * then falls back to the code and finally the employee Id. The nested SimpleSortFunctions class
 * holds those key comparers, a shared CompareString instance, and weight tables that put the
 * working status and payment type enums in a fixed order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using System.ComponentModel;
using Obtato.Kyuyo.DataContract;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Dialogs;
using System.Windows;


namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// 対象選択のUIロジック
    /// </summary>
    public class EmployeeSelectionViewPresenter : SelectionViewPresenterBase
    {
        #region コンストラクタ
        
        /// <summary>
        /// Takes the Unity container and passes it unchanged to the base presenter.
        /// </summary>
        public EmployeeSelectionViewPresenter(IUnityContainer container)
            : base(container)
        {}
        #endregion コンストラクタ

        #region 外部Method
        /// <summary>
        /// Runs the full sort for one column header: it picks the comparison chain, orders the view
        /// model's rows, applies the direction, renumbers, fixes the grid's own sort, and records
        /// the choice. The Infragistics grid must have at least one field layout, because index 0
        /// is used directly.
        /// </summary>
        public override void DoSort(string fieldName, ListSortDirection sortDirection, XamDataGrid employeeDataGrid)
        {

            SortKind kind;
            switch (fieldName)
            {
                // Captions are matched exactly; an unknown caption falls through to the default
                // branch, which sorts by name just like 名前.
                case "名前":
                    kind = SortKind.Name;
                    ViewModel.Sort(CompareNameChain);
                    break;
                case "コード":
                    kind = SortKind.Code;
                    ViewModel.Sort(CompareCodeChain);
                    break;
                case "部門名":
                    kind = SortKind.Department;
                    ViewModel.Sort(CompareDepartmentChain);
                    break;
                case "就業状況":
                    kind = SortKind.WorkingStatus;
                    ViewModel.Sort(CompareWorkingStatusChain);
                    break;
                case "退職年月日":
                    kind = SortKind.RetirementDate;
                    ViewModel.Sort(CompareRetirementDateChain);
                    break;
                case "支給形態":
                    kind = SortKind.PaymentType;
                    ViewModel.Sort(ComparePaymentSystemTypeChain);
                    break;
                case "締切日グループ":
                    kind = SortKind.SimeGroup;
                    ViewModel.Sort(CompareSimeGroupChain);
                    break;
                case "提出先市区町村名":
                    kind = SortKind.LocalGovernment;
                    ViewModel.Sort(LocalGovernmentChain);
                    break;
                default:
                    kind = SortKind.Name;
                    ViewModel.Sort(CompareNameChain);
                    break;
            }

            // Descending is done by reversing the ascending result, so the code and Id
            // tie-breakers are reversed too; two rows with equal names come out by code from high
            // to low.
            if (sortDirection == System.ComponentModel.ListSortDirection.Descending)
            {
                ViewModel.Reverse();
            }
            // Renumbering must come after the reverse so the numbers follow the final order.
            RenumberOfOrder();


            // The grid is cleared of any column sort and told to sort only by 並び順 ascending, so
            // what it shows follows the order the view model produced and not the grid's own sort
            // on the clicked column.
            FieldSortDescription desc = new FieldSortDescription();
            desc.FieldName = "並び順";
            desc.Direction = System.ComponentModel.ListSortDirection.Ascending;

            employeeDataGrid.FieldLayouts[0].SortedFields.Clear();
            employeeDataGrid.FieldLayouts[0].SortedFields.Add(desc);
              
            // ソート方法の記録
            ViewModel.SelectSortMethod(kind, sortDirection == System.ComponentModel.ListSortDirection.Descending);

        }
        #endregion 外部Method

        #region SortImplements

        /// <summary>
        /// Orders by name (the フリガナ reading), then by code, then by employee Id, so ties on name
        /// are settled the same way on every sort.
        /// </summary>
        private static int CompareNameChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByName,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };

            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by code, then by employee Id; unlike the other chains it has no leading key of
        /// its own.
        /// </summary>
        private static int CompareCodeChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };

       

            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by department weight, then code, then employee Id.
        /// </summary>
        private static int CompareDepartmentChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByDepartment,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };

             
            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by the fixed working status weight, then code, then employee Id.
        /// </summary>
        private static int CompareWorkingStatusChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByWorkingStatus,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };

  

            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders retired employees before those still employed, then by retirement date, code and
        /// employee Id.
        /// </summary>
        private static int CompareRetirementDateChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByRetirementDate,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };



            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by payment type weight, then code, then employee Id.
        /// </summary>
        private static int ComparePaymentSystemTypeChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByPaymentSystemType,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };



            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by the 締切日ソート順序 value, then code, then employee Id.
        /// </summary>
        private static int CompareSimeGroupChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareBySimeGroup,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };



            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }
        /// <summary>
        /// Orders by the 提出先市区町村名ソート順序 value, then code, then employee Id.
        /// </summary>
        private static int LocalGovernmentChain(GridViewModelBase emp1, GridViewModelBase emp2)
        {
            Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions = {
                SimpleSortFunctions.CompareByLocalGovernment,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId
            };
            return SimpleSortFunctions.ChainCompare(emp1, emp2, actions);
        }


        /// <summary>
        /// Holds the single-key comparers that the chains combine. Each returns a negative number
        /// when emp1 sorts first, zero on a tie, and a positive number when emp2 sorts first.
        /// </summary>
        private static class SimpleSortFunctions
        {
            /// <summary>
            /// One static CompareString instance is shared by the name and code comparers.
            /// </summary>
            private static CompareString compareString = new CompareString();

            /// <summary>
            /// Gives working statuses a fixed rank: 在職 0, 退職_普通 1, 入社前 2, 休職_給与有り 3, 出向中 4. Any
            /// other value gets -1, so it sorts before 在職.
            /// </summary>
            private static int EvaluateWeightWorkingStatus(EmployeeBasicInfoData.就業状況区分 workingStatus)
            {
                switch (workingStatus)
                {
                    case EmployeeBasicInfoData.就業状況区分.在職:
                        return 0;
                    case EmployeeBasicInfoData.就業状況区分.退職_普通:
                        return 1;
                    case EmployeeBasicInfoData.就業状況区分.入社前:
                        return 2;
                    case EmployeeBasicInfoData.就業状況区分.休職_給与有り:
                        return 3;
                    case EmployeeBasicInfoData.就業状況区分.出向中:
                        return 4;
                    default:
                        return -1;

                }
            }

        
            /// <summary>
            /// Gives payment types a fixed rank: 月給制 0, 年俸 1, 時給制 2, 日給制 3. Any other value gets -1
            /// and sorts first.
            /// </summary>
            private static int EvaluateWeightPaymentSystemStatus(EmployeeBasicInfoData.支給形態区分 paymentStatus)
            {
                switch (paymentStatus)
                {
                    case EmployeeBasicInfoData.支給形態区分.月給制:
                        return 0;
                    case EmployeeBasicInfoData.支給形態区分.年俸:
                        return 1;
                    case EmployeeBasicInfoData.支給形態区分.時給制:
                        return 2;
                    case EmployeeBasicInfoData.支給形態区分.日給制:
                        return 3;
                    default:
                        return -1;

                }
            }



            /// <summary>
            /// 順次評価し、一度でも0以外を返した場合はそこで評価終了
            /// 全部が0だった場合は0を返す
            /// </summary>
            public static int ChainCompare(GridViewModelBase mod1, GridViewModelBase mod2, Func<EmployeeGridViewModel, EmployeeGridViewModel, int>[] actions)
            {
                // Both rows must really be EmployeeGridViewModel instances; any other
                // GridViewModelBase throws InvalidCastException here.
                EmployeeGridViewModel emp1 = (EmployeeGridViewModel)mod1;
                EmployeeGridViewModel emp2 = (EmployeeGridViewModel)mod2;


                // Comparers run in array order and the first non-zero result wins. For example,
                // equal フリガナ gives 0 from CompareByName, so CompareByCode decides, and the
                // employee Id is checked only if the codes also match.
                foreach (var action in actions)
                {
                    int hikaku = action(emp1, emp2);
                    if (hikaku != 0)
                        return hikaku;
                }


                return 0;
            }

            public static int CompareByEmployeeId(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // The Id difference is cast to int; its sign puts the smaller Id first.
                return (int)(emp1.ModelForPrint.Id - emp2.ModelForPrint.Id);
            }

            public static int CompareByName(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                return compareString.Compare(emp1.フリガナ, emp2.フリガナ); 
            }

            public static int CompareByCode(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                return compareString.Compare(emp1.コード, emp2.コード);
            }

            public static int CompareByDepartment(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // Departments are ordered by the 部門ソート重み value carried on the print model, lower
                // weight first, not by department name.
                return emp1.ModelForPrint.部門ソート重み - emp2.ModelForPrint.部門ソート重み;
            }

            public static int CompareByWorkingStatus(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // The ranks are subtracted. For example, 在職 against 出向中 gives 0 - 4 = -4, so the
                // employed row comes first.
                return EvaluateWeightWorkingStatus(emp1.ModelForPrint.CurrentWorkingStatus) - EvaluateWeightWorkingStatus(emp2.ModelForPrint.CurrentWorkingStatus);
            }
            public static int CompareByRetirementDate(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {

                // Two rows that are both still employed count as equal here, so the code and Id
                // decide between them.
                if ( EmployeeBizLogic.Is在籍中(emp1.ModelForPrint.CurrentWorkingStatus) && EmployeeBizLogic.Is在籍中(emp2.ModelForPrint.CurrentWorkingStatus)
                    )  return 0;

                // A row that is not employed sorts before one that is, so retired people come
                // first in ascending order.
                if (!EmployeeBizLogic.Is在籍中(emp1.ModelForPrint.CurrentWorkingStatus) && EmployeeBizLogic.Is在籍中(emp2.ModelForPrint.CurrentWorkingStatus)
                    ) return -1;

                if (EmployeeBizLogic.Is在籍中(emp1.ModelForPrint.CurrentWorkingStatus) && !EmployeeBizLogic.Is在籍中(emp2.ModelForPrint.CurrentWorkingStatus)
                    ) return 1;
                // Only when both rows are not employed are the dates compared. A missing
                // RetirementDay counts as its type's default value, so it sorts before real dates.
                return emp1.ModelForPrint.RetirementDay.GetValueOrDefault().CompareTo(emp2.ModelForPrint.RetirementDay.GetValueOrDefault());
            }

            public static int CompareByPaymentSystemType(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // Works like the working status comparer, using the payment type ranks.
                return EvaluateWeightPaymentSystemStatus(emp1.ModelForPrint.支給形態) - EvaluateWeightPaymentSystemStatus(emp2.ModelForPrint.支給形態);
            }

            public static int CompareBySimeGroup(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // Uses the precomputed 締切日ソート順序 value; the difference is cast to int, and the
                // lower value comes first.
                return (int)(emp1.ModelForPrint.締切日ソート順序 - emp2.ModelForPrint.締切日ソート順序);
            }

            public static int CompareByLocalGovernment(EmployeeGridViewModel emp1, EmployeeGridViewModel emp2)
            {
                // Uses the precomputed 提出先市区町村名ソート順序 value in the same way as the 締切日 comparer, so
                // the order follows that value and not the municipality name text.
                return (int)(emp1.ModelForPrint.提出先市区町村名ソート順序 - emp2.ModelForPrint.提出先市区町村名ソート順序);
            }
        }





    #endregion SortImplements


    }
}
