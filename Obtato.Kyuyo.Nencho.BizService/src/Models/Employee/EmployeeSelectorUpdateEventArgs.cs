/*
 * Carries the name of the changed part of an employee selector ("SortMethod" or "Filters" as
 * raised here) and whether the change came from a data update.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 従業員絞込み条件変更イベントの引数
    /// </summary>
    public class EmployeeSelectorUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// イベントの主要因が、基礎または年調の登録・編集かどうか
        /// </summary>
        public bool IsFiredByDataUpdate;

        public string PropertyName;
    }
}
