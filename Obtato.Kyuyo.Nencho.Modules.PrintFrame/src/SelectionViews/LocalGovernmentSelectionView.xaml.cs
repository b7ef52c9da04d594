/*
 * Code-behind for the grid where the user picks the submission-target municipalities to print. It
 * supplies the title, button text and width limit that the selection frame shows, and exposes its
 * XAML grid to the base class. On load it asks the presenter to activate the record already marked
 * as selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// LocalGovernmentSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class LocalGovernmentSelectionView : SelectionViewBase
    {
        #region フィールド
        /// <summary>
        /// ViewModelのReference
        /// </summary>
        Models.LocalGovernmentGridViewModelCollection _viewModel;

        #endregion
        #region プロパティ

        /// <summary>
        /// GUIに表示するTitle文字列
        /// </summary>
        public override string SelectionControlTitle
        {
            get { return "印刷する提出先市区町村を選択"; }
        }

        /// <summary>
        /// GUIに表示するボタンに表示する文字列
        /// </summary>
        public override string SelectionControlDispButtonText
        {
            get { return "提出先市区町村選択"; }
        }

        /// <summary>
        /// SelectionControlのパラメータ
        /// 
        /// 以下の場合の最大幅の値
        /// ・ 表示する提出先市区町村が少なく、垂直方向のスクロールバーはを持たないときの最大幅。
        /// </summary>
        public override double SelectionColumnShrinkingMaxWidthWithoutScrollBar
        {
            get { return 330; }
        }

        protected override Infragistics.Windows.DataPresenter.XamDataGrid SelectionViewGrid
        {
            get { return this.LocalGovernmentDataGrid; }
        }
        #endregion

        public LocalGovernmentSelectionView(LocalGovernmentSelectionViewPresenter presenter)
            : base(presenter)
        {
            // ViewModelの設定
            this._viewModel = presenter.ViewModel as Models.LocalGovernmentGridViewModelCollection;
            // DataContext is set before InitializeComponent so that bindings declared in the XAML
            // resolve against the collection as soon as they are created; if the presenter's
            // ViewModel is not a LocalGovernmentGridViewModelCollection, the as-cast leaves it
            // null.
            this.DataContext = this._viewModel;
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once the control is loaded, when the grid's records exist and can be selected.
            this._presenter.ActivateOneRecord(this.SelectionViewGrid);
        }
    }
}
