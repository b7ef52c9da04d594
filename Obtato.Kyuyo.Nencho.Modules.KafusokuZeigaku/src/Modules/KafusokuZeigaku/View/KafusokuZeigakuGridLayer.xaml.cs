/*
 * Hosts the result grid for the year-end tax difference list and turns its context menu clicks
 * into calls on the presenter. The two name menus sort by employee name in either direction. The
 * settlement menus add or remove a filter by adjustment type. The presenter calls
 * FixedTotalRecordLocation after the data source changes, so the total row stays pinned. Presenter
 * must be assigned before any menu is clicked, because the handlers use it without a null check.
 */
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View
{
    /// <summary>
    /// KafusokuZeigakuGridLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class KafusokuZeigakuGridLayer : UserControl
    {
        public KafusokuZeigakuGridLayer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// View に対するプレゼンター。
        /// </summary>
        public KafusokuZeigakuIchiranPresenter Presenter { get; set; }
        /// <summary>
        /// 従業員名で昇順
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NameSortMenuAsc_Click(object sender, RoutedEventArgs e)
        {
            // Both name menus pass the same sort kind and differ only in the direction.
            Presenter.ExecuteNameSort(SortKind.従業員名, ListSortDirection.Ascending);
        }
        /// <summary>
        /// 従業員名で降順
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NameSortMenuDesc_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ExecuteNameSort(SortKind.従業員名, ListSortDirection.Descending);
        }
        /// <summary>
        /// 精算区分による絞り込みを解除するメニュー。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeisanFilterAllMenu_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other settlement menus this one passes false, and it uses the same なし
            // type as the "no settlement" menu, so only the flag tells the view model to clear the
            // filter rather than add one.
            Presenter.ExecuteFiltering(AdjustmentType.なし, false);
        }
        /// <summary>
        /// 給与過不足分精算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeisanFilterKyuyoMenu_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ExecuteFiltering(AdjustmentType.給与精算, true);
        }
        /// <summary>
        /// 賞与過不足分精算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeisanFilterShoyoMenu_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ExecuteFiltering(AdjustmentType.賞与精算, true);
        }
        /// <summary>
        /// 現金差額分精算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeisanFilterGenkinMenu_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ExecuteFiltering(AdjustmentType.現金精算, true);
        }
        /// <summary>
        /// 精算しない。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeisanFilterNonMenu_Click(object sender, RoutedEventArgs e)
        {
            // Passing なし with true filters to employees who have no settlement type, which is
            // different from clearing the filter.
            Presenter.ExecuteFiltering(AdjustmentType.なし, true);
        }
        /// <summary>
        /// グリッド最下部に存在する合計レコードを固定する。
        /// </summary>
        internal void FixedTotalRecordLocation()
        {
            // If the grid has no records, or the last record is not a DataRecord (for example a
            // group row), the cast gives null and nothing is pinned.
            DataRecord record = DataGrid.Records.LastOrDefault() as DataRecord;
            if (record != null)
            {
                // This relies on the total row being the last record. Pinning it to the bottom
                // keeps it visible while the rest of the rows scroll.
                record.FixedLocation = FixedRecordLocation.FixedToBottom;
            }
        }
    }
}
