/*
 * Code-behind for the grid layer that shows records in a XamDataGrid and passes context-menu
 * clicks on to the presenter. The Presenter property must be set before any menu handler runs,
 * because every handler calls it directly. The sort handlers pass a ListSortDirection. Each of the
 * two filter menus passes a pair of flags: false in the first shows everyone, and with true the
 * second picks which group is kept. FixTotalizeRecord pins the last record to the bottom and
 * expects the total row to be that record.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Controls
{
    /// <summary>
    /// 法定調書合計表 Gridレイヤー
    /// </summary>
    public partial class HouteiJyugyoinbetsuGridLayer : UserControl
    {
        #region プロパティ

        /// <summary>
        /// HouteiJyugyoinbetsuPresenter
        /// </summary>
        internal HouteiJyugyoinbetsuPresenter Presenter { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 法定調書合計表 Gridレイヤー
        /// </summary>
        public HouteiJyugyoinbetsuGridLayer()
        {
            InitializeComponent();
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// トータル行を折り畳めない行にする。
        /// </summary>
        internal void FixTotalizeRecord()
        {
            // Only the last top-level record is pinned, which is expected to be the total row;
            // when the grid has no records nothing happens.
            Record record = XamDataGrid.Records.LastOrDefault();
            if (record != null)
            {
                // 折りたためないレコードに変更する
                record.FixedLocation = Infragistics.Windows.DataPresenter.FixedRecordLocation.FixedToBottom;
            }
        }

        #endregion

        #region イベント

        #region アイテム並び替え

        /// <summary>
        /// 「昇順」をクリック
        /// </summary>
        void NameSortMenuAsc_Click(object sender, RoutedEventArgs e)
        {
            // Name sorting is handed to the presenter, and this control keeps no sort state of its
            // own.
            Presenter.ExecuteNameSort(System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// 「降順」をクリック
        /// </summary>
        void NameSortMenuDesc_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ExecuteNameSort(System.ComponentModel.ListSortDirection.Descending);
        }

        #endregion

        #region 対象者絞込みメニュー

        /// <summary>
        /// 「すべて」をクリック
        /// </summary>
        void ChosyugakuFilterAllMenu_Click(object sender, RoutedEventArgs e)
        {
            // False in the first flag turns this filter off, so every person is shown.
            this.Presenter.ExecuteHavingWithheldTaxFiltering(false, false);
        }

        /// <summary>
        /// 「源泉徴収なしの対象者」をクリック
        /// </summary>
        void NoChosyugakuFilterMenu_Click(object sender, RoutedEventArgs e)
        {
            // The flags true, false keep only people without withholding tax, as the menu label
            // says.
            this.Presenter.ExecuteHavingWithheldTaxFiltering(true, false);
        }

        /// <summary>
        /// 「源泉徴収ありの対象者」をクリック
        /// </summary>
        void ChosyugakuFilterMenu_Click(object sender, RoutedEventArgs e)
        {
            // The flags true, true keep only people with withholding tax.
            this.Presenter.ExecuteHavingWithheldTaxFiltering(true, true);
        }

        #endregion

        #region 提出者絞込みメニュー

        /// <summary>
        /// 「すべて」をクリック
        /// </summary>
        void TeisyutsuAllMenu_Click(object sender, RoutedEventArgs e)
        {
            // False in the first flag turns the submission filter off, so everyone is shown.
            this.Presenter.ExecuteSubmitGensenChoshuhyoFiltering(false, false);
        }

        /// <summary>
        /// 「提出ありの対象者」をクリック
        /// </summary>
        void TeisyutsuMenu_Click(object sender, RoutedEventArgs e)
        {
            // The flags true, true keep only people whose withholding slip is submitted.
            this.Presenter.ExecuteSubmitGensenChoshuhyoFiltering(true, true);
        }

        /// <summary>
        /// 「提出なしの対象者」をクリック
        /// </summary>
        void NoTeisyutsuMenu_Click(object sender, RoutedEventArgs e)
        {
            // The flags true, false keep only people with no submission; the handler order here
            // differs from the withholding menu, so match by flags, not position.
            this.Presenter.ExecuteSubmitGensenChoshuhyoFiltering(true, false);
        }

        #endregion

        #endregion
    }
}
