/*
 * Keeps arrow-key focus movement within a recycle list pane made of a button panel and a grid.
 * With no modifier held, Left stops at the first button, Up is swallowed on buttons, and Left or
 * Up from chkLabel jumps to the last button, as in the history list. Right is handled only when
 * the grid has at least one record. From the last button it focuses the grid, and on the check box
 * of the last record's IsSelected cell it is swallowed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// RecycleListView.xaml の相互作用ロジック
    /// </summary>
    public partial class RecycleListView : UserControl
    {
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public RecycleListView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// キーダウン処理を行う。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Modifier combinations such as Shift plus an arrow key skip all custom handling.
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // フォーカス中の要素を取出す。
                FrameworkElement currentElement =
                        Keyboard.FocusedElement as FrameworkElement;
                // 最後のボタンフィールドを取出す。
                UIElement lastElement =
                        ControlUtils.GetLastElement(this.ButtonPanel.Children);

                // ←キー
                if (e.Key == Key.Left)
                {
                    // 最初のボタンフィールドを取出す。
                    UIElement firstElement =
                            ControlUtils.GetFirstElement(this.ButtonPanel.Children);

                    // 最初のボタンにいる場合。
                    if (currentElement == firstElement)
                    {
                        e.Handled = true;
                    }
                    // それ以外の場合。
                    else
                    {
                        if (currentElement.Name == "chkLabel")
                        {
                            lastElement.Focus();
                            e.Handled = true;
                        }
                    }
                }

                // →キー（データ行が存在する場合）
                if (e.Key == Key.Right && this.dtgRecycle.Records.Count > 0)
                {
                    Infragistics.Windows.DataPresenter.DataRecord records =
                        this.dtgRecycle.Records[this.dtgRecycle.Records.Count - 1]
                            as Infragistics.Windows.DataPresenter.DataRecord;

                    // 最後のボタンにいる場合。
                    if (currentElement == lastElement)
                    {
                        this.dtgRecycle.Focus();
                        e.Handled = true;
                    }
                    else
                    {
                        // FromCell gives the presenter for the last record's IsSelected cell; when
                        // there is none, the key is left alone.
                        Infragistics.Windows.DataPresenter.CellValuePresenter ptr =
                                Infragistics.Windows.DataPresenter.CellValuePresenter
                                    .FromCell(records.Cells["IsSelected"]);

                        if (ptr != null)
                        {
                            object cbo = Infragistics.Windows.Utilities.GetDescendantFromName(ptr, "chkField");
                            // Right is swallowed only on the last row's check box, so focus stays
                            // there instead of moving on. Check boxes in earlier rows pass the key
                            // through.
                            if (cbo == currentElement)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }

                // ↑キー
                if (e.Key == Key.Up)
                {
                    // ボタンフィールドにいる場合。
                    if (currentElement is Button)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (currentElement.Name == "chkLabel")
                        {
                            lastElement.Focus();
                            e.Handled = true;
                        }
                    }
                }
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
