/*
 * Employee data that a print model exposes on top of IModelForPrint, all as read-only getters:
 * identity, names, department, working and payment status, the 締切日 and 提出先市区町村 groups, and their
 * numeric values.
 */
using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    using System.Printing;

    /// <summary>
    /// 印刷帳票用従業員Model取得
    /// </summary>
    public interface IEmployeeModelForPrint : IModelForPrint
    {
        long Id { get; }

        string Code { get; }

        string FamilyName { get; }

        string PersonalName { get; }

        string Ruby { get; }

        string 部門名 { get; }

        string 部門名フル { get; }

        /// <summary>
        /// Nested enum from EmployeeBasicInfoData.
        /// </summary>
        EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus { get; }

        bool Is和暦表示する { get; }

        /// <summary>
        /// Nullable, so an employee may have no retirement day at all.
        /// </summary>
        DateTime? RetirementDay { get; }

        EmployeeBasicInfoData.支給形態区分 支給形態 { get; }

        string 締切日グループ名 { get; }

        long DepartmentId { get; }

        long 締切日ソート順序 { get; }

        int 部門ソート重み { get; }

        string 提出先市区町村名 { get; }

        long 提出先市区町村名ソート順序 { get; }

        string FormName { get; }
    }
}
