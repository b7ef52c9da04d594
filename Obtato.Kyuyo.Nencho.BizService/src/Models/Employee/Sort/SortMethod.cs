/*
 * Holds a sort kind and a direction and turns them into a display label. ToString(bool) maps each
 * SortKind listed in its switch to a Japanese label and, when addsOrder is true, appends a
 * direction mark.
 */
using System;
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort
{
    public class SortMethod
    {
        private ListSortDirection _direction;
        public ListSortDirection Direction { get { return this._direction; } set { this._direction = value; } }

        private SortKind _sortKind;
        public SortKind SortKind { get { return this._sortKind; } set { this._sortKind = value; } }

        /// <summary>
        /// An overload, not an override of object.ToString. For 入社年月日 descending with addsOrder
        /// true, the result is 入社年月日順(降順). A SortKind not in the switch leaves the name empty, so
        /// the result is only the direction mark, or an empty string when addsOrder is false.
        /// </summary>
        public string ToString(bool addsOrder)
        {
            string _name = String.Empty;
            switch (this.SortKind)
            {
                case SortKind.従業員コード:
                    _name = "コード順";
                    break;
                case SortKind.支給形態:
                    _name = "支給形態順";
                    break;
                case SortKind.就業状況:
                    _name = "就業状況順";
                    break;
                case SortKind.退職年月日:
                    _name = "退職年月日順";
                    break;
                case SortKind.締切日グループ:
                    _name = "締切日グループ順";
                    break;
                case SortKind.入社年月日:
                    _name = "入社年月日順";
                    break;
                case SortKind.所属部門:
                    _name = "所属部門順";
                    break;
                case SortKind.報告書提出先:
                    _name = "報告書提出先順";
                    break;
                case SortKind.従業員名:
                    _name = "フリガナ順";
                    break;
            }

            if (addsOrder)
            {
                _name += (Direction == ListSortDirection.Ascending) ? "(昇順)" : "(降順)";
            }
            return _name;
        }
    }
}
