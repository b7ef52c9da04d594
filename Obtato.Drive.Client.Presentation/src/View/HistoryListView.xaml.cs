/*
 * Keeps arrow-key focus movement within a history list pane made of a button panel and a grid. The
 * preview handler runs before the focused child sees the key, and only when no modifier key is
 * held. Left stops at the first button, Right jumps from the last button into the grid, and Up is
 * swallowed on any button. Left or Up from an element named chkLabel jumps to the last button.
 * Every other key, and these keys in other positions, reach the base handler unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// HistoryListView.xaml の相互作用ロジック
    /// </summary>
    public partial class HistoryListView : UserControl
    {
        /// <summary>
        /// デフォルトのコンストラクタです。
        /// </summary>
        public HistoryListView()
        {
            InitializeComponent();
        }

        #region 更新履歴一覧画面のキーダウンイベント
        /// <summary>
        /// キーダウン処理を行う。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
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
                        // Marking the key handled stops the default focus move, so focus stays on
                        // the first button.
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

                // →キー
                if (e.Key == Key.Right)
                {
                    // 最後のボタンにいる場合。
                    if (currentElement == lastElement)
                    {
                        // Focus passes from the last button into the grid, and the default move is
                        // suppressed.
                        this.dtgHistory.Focus();
                        e.Handled = true;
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
        #endregion
    }
}
