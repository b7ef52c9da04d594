/*
 * Contract through which other code drives the detail-list view without depending on its concrete
 * control: data binding and field layout, the sticky-note popup, cell and visible-record refresh
 * after filtering, and access to the employee sort/filter bar.
 */
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using System.Windows.Controls.Primitives;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView
{
    public interface INenchoMeisaiIchiranView
    {
        /// <summary>
        /// 画面にデータをバインドする。
        /// </summary>
        void BindData();

        void SetFieldLayouts();
        Popup FusenSetsumei { get; set; }

        /// <summary>
        /// フィルターが掛けられた場合、現在選択されているセルを非アクティブにする。
        /// </summary>
        void SetCurrentCellNonActive();
        IEmployeeSortFilterBarView GetEmployeeSortFilterBarView();

        void ReloadVisibleRecords();

        void ResendNotifyPropetyChangedForVisibleRecords();
    }
}
