/*
 * Contract for employee narrowing conditions: a SortMethod plus filters that are added, queried
 * and removed by their type. Change notifications can be paused with SuspendNotification and
 * restarted with ResumeNotification. Subscribers hear of changes through EmployeeSelectorChanged,
 * and IsDisplayable tests a single EmployeeModel against the conditions.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 従業員情報を絞り込みを行う条件を扱う
    /// </summary>
    public interface IEmployeeSelector
    {
        /// <summary>
        /// 現在保有しているSortMethodを保持または、取得する。
        /// </summary>
        SortMethod SortMethod { get; set; }

        /// <summary>
        /// フィルターを保有しているかを判定する。
        /// </summary>
        bool HasAnyFilter();

        /// <summary>
        /// 指定した型のFilterを保有しているかを判定する。
        /// </summary>
        bool HasFilter(Type type);

        /// <summary>
        /// Returns the filter of type T; the doAddIfNotExist flag defaults to true.
        /// </summary>
        T GetFilter<T>(bool doAddIfNotExist = true) where T : IFilter;

        /// <summary>
        /// 指定した型の空フィルターを生成し、追加する
        /// </summary>
        T AddEmptyFilter<T>() where T : IFilter;

        /// <summary>
        /// 絞り込みフィルターを追加する。
        /// </summary>
        /// <param name="doOverwriteIfExist">既存のフィルターを追加されたフィルターで上書きするかどうか</param>
        void AddFilter(IFilter filter, bool doOverwriteIfExist = true);

        /// <summary>
        /// 指定した型と同じ型のフィルターを除去する
        /// </summary>
        void RemoveFilter(Type type);

        /// <summary>
        /// 保有している絞り込みフィルターを削除する。
        /// </summary>
        void RemoveAllFilters();

        /// <summary>
        /// ソートテーブルの通知を一次停止する。
        /// </summary>
        void SuspendNotification();

        /// <summary>
        /// ソートテーブルの通知を再開する。
        /// </summary>
        void ResumeNotification(bool doNotifyMessageImmedietely, bool isFiredByDataUpdate = false);

        /// <summary>
        /// Handlers use the EmployeeSelectorUpdateEventHandler delegate declared in this namespace.
        /// </summary>
        event EmployeeSelectorUpdateEventHandler EmployeeSelectorChanged;

        /// <summary>
        /// Per-employee test matching the IsDisplayable member that each IFilter also declares.
        /// </summary>
        bool IsDisplayable(EmployeeModel employee);
    }

    public delegate void EmployeeSelectorUpdateEventHandler(object sender, EmployeeSelectorUpdateEventArgs e);
}
