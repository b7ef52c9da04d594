/*
 * Code-behind for a panel that lists employees in an Infragistics XamDataGrid bound to the
 * presenter's view model collection. From this panel the user can sort, move the active row and
 * switch which forms are output. Fixed titles and widths are exposed as properties, and the two
 * outer width properties add the system vertical scroll bar width to the base values. Sorting,
 * renumbering and the bulk output toggles are handed to the presenter. The view itself moves the
 * 選択されている flag between rows as the active record changes. The combo box focus handlers and the
 * record-activation handler share _cancelRecordActivating, so activating another row is blocked
 * while a combo box cell has focus.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.SelectionViews
{
    /// <summary>
    /// Interaction logic for EmployeeSelectionView.xaml
    /// </summary>
    public partial class PCdeskEmployeeSelectionView : UserControl
    {
        #region フィールド

        /// <summary>
        /// プレゼンター
        /// </summary>
        protected PCdeskEmployeeSelectionViewPresenter _presenter;

        /// <summary>
        /// 表示対象が格納された要素数１以上のリスト
        /// </summary>
        private PCdeskEmployeeGridViewModelCollection _viewModel;

        /// <summary>処理対象従業員選択ビューを非表示とした状態で、並び替えの
        /// ために処理対象従業員選択ビューで選択対象としている列を
        /// 切り替えるボタンをクリックしている途中かを格納するフラグ</summary>
        public bool IsHideAndDispSortColumnButtonClicking { get; protected set; }

        /// <summary>
        /// Set to true while a combo box cell has focus; while it is set, DataGrid_RecordActivating
        /// cancels every activation.
        /// </summary>
        private bool _cancelRecordActivating;
        #endregion

        #region プロパティ（処理対象従業員選択ビューで実装しなければならないプロパ

        #region 表示対象従業員のビューコントロール

        /// <summary>処理対象従業員選択ビューを見やすくするための境界線の
        /// タイトルを取得する</summary>
        public string SelectionControlTitle
        {
            get { return "出力する従業員を選択"; }
        }

        /// <summary>処理対象従業員選択ビューを表示した際の、非表示切り替え
        /// ボタンのテキストを取得する</summary>
        public string SelectionControlDispButtonText
        {
            get { return "従業員選択"; }
        }

        /// <summary>処理対象従業員選択ビューが表示されたときの横幅の初期値を
        /// 取得する</summary>
        public double SelectionColumnShrinkingMaxWidthWithoutScrollBar
        {
            get { return 330; }
        }

        /// <summary>処理対象従業員選択ビューが非表示にされたときの横幅の初期値を
        /// 取得する</summary>
        public double SelectionColumnExpandingMaxWidthWithoutScrollBar
        {
            get { return 740; }
        }

        /// <summary>処理対象従業員選択ビューを見やすくするための
        /// 表示・非表示切り替えボタンの縦書きテキストを取得する</summary>
        public StackPanel SelectionControlDispButtonVerticalText
        {
            get
            {
                StackPanel stackPanel = new StackPanel();
                // A new StackPanel is built on every get, with each character of the button text
                // as its own centred TextBlock, so the five-character text becomes five stacked
                // rows.
                foreach (char unit in this.SelectionControlDispButtonText.ToCharArray())
                {
                    stackPanel.Children.Add(new TextBlock() { Text = unit.ToString(), TextAlignment = TextAlignment.Center });
                }
                return stackPanel;
            }
        }
        #endregion

        #region メインコントロール（スクロールバー分の領域を含む）

        /// <summary>処理対象従業員選択レイアウトが表示されている場合の基準の
        /// 横幅（スクロールバー分の横幅含む）</summary>
        public double SelectionColumnShrinkingMaxWidth
        {
            // With the base of 330 and a 17-pixel system scroll bar, for example, this yields 347;
            // the expanded width below works the same way from 740.
            get { return this.SelectionColumnShrinkingMaxWidthWithoutScrollBar + SystemParameters.VerticalScrollBarWidth; }
        }

        /// <summary>処理対象従業員選択レイアウトが非表示にされている場合の基準の
        /// 横幅（スクロールバー分の横幅含む）</summary>
        public double SelectionColumnExpandingMaxWidth
        {
            get { return this.SelectionColumnExpandingMaxWidthWithoutScrollBar + SystemParameters.VerticalScrollBarWidth; }
        }
        #endregion

        #endregion

        #region プロパティ（従業員選択ビューにて直接参照するプロパティ）

        /// <summary> ビューモデルが保持する処理対象の従業員一覧が表示されているDataGrid </summary>
        protected XamDataGrid SelectionViewGrid
        {
            get { return this.EmployeeDataGrid; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public PCdeskEmployeeSelectionView(PCdeskEmployeeSelectionViewPresenter presenter)
        {
            //プレゼンターをセット
            _presenter = presenter;

            this.IsHideAndDispSortColumnButtonClicking = false;
            // _presenter must be non-null here. DataContext is assigned before
            // InitializeComponent, so elements built from the XAML inherit the collection as soon
            // as they are created.
            _viewModel = _presenter.ViewModel;
            DataContext = _viewModel;

            this._cancelRecordActivating = false;

            InitializeComponent();
        }

        /// <summary> 処理対象者の一覧から、昇順・降順を切り替える </summary>
        protected void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // 昇順・降順を切り替え機能自体を含む要素
            LabelPresenter sortChoiceLabelPresenter = ((sender as FrameworkElement).Parent as FrameworkElement)
                                                                                  .TemplatedParent as LabelPresenter;

            // 昇順・降順のどちらが押されているかのチェック
            string radioButtonContent = (((sender as RadioButton).Content as StackPanel).Children[1] as TextBlock)
                                                                                       .Text;
            // The first XamDataGrid found under this control is passed to the presenter as the
            // grid to sort.
            XamDataGrid dataGrid = VisualUtility.FindVisualChild<XamDataGrid>(this);
            // The second child of the radio button's StackPanel content holds the label. Only the
            // exact text 昇順 sorts ascending, and any other label sorts descending. The column
            // comes from the Field of the LabelPresenter that templates the button's parent.
            if (radioButtonContent == "昇順")
            {
                _presenter.DoSort(sortChoiceLabelPresenter.Field.Name, ListSortDirection.Ascending, dataGrid);
            }
            else
            {
                _presenter.DoSort(sortChoiceLabelPresenter.Field.Name, ListSortDirection.Descending, dataGrid);
            }
        }

        private void comboBoxCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Stays set until the matching LostFocus clears it, so row activation is cancelled the
            // whole time the combo box is focused.
            this._cancelRecordActivating = true;
        }

        private void comboBoxCell_LostFocus(object sender, RoutedEventArgs e)
        {
            this._cancelRecordActivating = false;
        }

        /// <summary> 有効レコードが切り替わる直前に、選択中であることを示すフラグを付け替える </summary>
        /// <remarks> コンボボックスにフォーカスがある間は有効化を取り消す </remarks>
        protected void DataGrid_RecordActivating(object sender, RecordActivatingEventArgs e)
        {
            // Cancelling keeps the current row active while a combo box has focus, and returning
            // skips the flag changes below.
            if(this._cancelRecordActivating == true)
            {
                e.Cancel = true;
                return;
            }

            // すでに選択中のレコードが存在するか？
            if (SelectionViewGrid.ActiveDataItem != null)
            {
                (SelectionViewGrid.ActiveDataItem as PCdeskEmployeeGridViewModel).選択されている = false;
            }
            else
            {
                // When there is no active item yet, for example on the first activation, the
                // presenter clears the flag from every row. Otherwise only the outgoing active row
                // is cleared before the incoming row is marked.
                _presenter.BeAllRecordUnselected(); // 選択中を示すフラグを全レコードから下ろす
            }

            // 有効化されるレコードを選択中にする
            ((e.Record as DataRecord).DataItem as PCdeskEmployeeGridViewModel).選択されている = true;
        }
        /// <summary> 有効レコードに通し番号を振り直す </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Numbering is redone each time the control raises Loaded, and the work is delegated
            // entirely to the presenter.
            _presenter.RenumberOfOrder();
        }

        /// <summary>
        /// 出力対象がすべて出力しないかの判定
        /// </summary>
        public bool IsAllNotOutput()
        {
            // Returns false as soon as any row has a 出力帳票 other than None or NotSet. Rows whose
            // data item is not a PCdeskEmployeeGridViewModel are skipped, and an empty grid
            // returns true. For example, rows None, NotSet, None give true; one more row with any
            // other form type gives false.
            foreach (Record record in SelectionViewGrid.Records)
            {
                PCdeskEmployeeGridViewModel model = ((DataRecord)record).DataItem as PCdeskEmployeeGridViewModel;
                if (model != null)
                {
                    if (model.出力帳票 != PCDeskOutputFormType.None && model.出力帳票 != PCDeskOutputFormType.NotSet)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void NoneOutputKyuyoShiharaiButton_Click(object sender, RoutedEventArgs e)
        {
            // Each of the four bulk buttons sends a fixed flag to the presenter: false for the
            // none buttons and true for the all buttons.
            this._presenter.ToggleKyuyoShiharaiAll(false);
        }

        private void AllOutputKyuyoShiharaiButton_Click(object sender, RoutedEventArgs e)
        {
            this._presenter.ToggleKyuyoShiharaiAll(true);
        }

        private void NoneOutputGensenButton_Click(object sender, RoutedEventArgs e)
        {
            this._presenter.ToggleGensennAll(false);
        }

        private void AllOutputGensenButton_Click(object sender, RoutedEventArgs e)
        {
            this._presenter.ToggleGensennAll(true);
        }
    }
}
