/*
 * Tree view item that does its own scrolling instead of WPF's automatic bring-into-view. When it
 * is selected, it measures its toggle button and header item in the parent TreeView's coordinates.
 * It then scrolls the enclosing ScrollViewer just far enough to show them. Child containers are
 * created as the same type, and the visual lookups are cached on first use. After scrolling,
 * selection is passed to the base class and a bubbling SelectedChanged event carries the item's
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// ツリービューのクラスです。
    /// </summary>
    public class AutoScrollTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// 選択変更イベント(選択された要素のデータを ValueChangedRoutedArgs.DataContextItem で通知する)
        /// </summary>
        public static readonly RoutedEvent SelectedChangedEvent =
                EventManager.RegisterRoutedEvent("SelectedChanged", RoutingStrategy.Bubble,
                    typeof(RoutedEventHandler), typeof(AutoScrollTreeViewItem));

        /// <summary>
        /// 親ツリービュー
        /// </summary>
        private TreeView ParentTreeView { get; set; }

        /// <summary>
        /// スクロールビュー
        /// </summary>
        private ScrollViewer Scroll { get; set; }

        /// <summary>
        /// ツリートグルボタン
        /// </summary>
        private ToggleButton Toggle { get; set; }

        /// <summary>
        /// ツリーアイテム
        /// </summary>
        private TreeViewItem Item { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoScrollTreeViewItem()
        {
            // Marking the request handled stops the ScrollViewer's default scroll-into-view, so
            // OnSelected alone decides how far to scroll.
            RequestBringIntoView += (sender, e) =>
            {
                e.Handled = true;
            };
        }
        /// <summary>
        /// ツリー要素を返却
        /// </summary>
        /// <returns>ツリー要素</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every generated child container is also this type, so the behaviour applies at each
            // nesting level.
            return new AutoScrollTreeViewItem();
        }

        /// <summary>
        /// ツリー要素選択時の処理をオーバーライド
        /// </summary>
        /// <param name="e">RoutedEventArgs</param>
        protected override void OnSelected(RoutedEventArgs e)
        {
            try
            {
                // Each lookup is cached once found; the ?? operator repeats only those still null,
                // for example when the template was not yet applied at an earlier selection.
                ParentTreeView = ParentTreeView ?? ControlUtils.FindAncestor<TreeView>(this, this);
                Scroll = Scroll ?? ControlUtils.FindAncestor<ScrollViewer>(this, this);
                Toggle = Toggle ?? ControlUtils.FindChild<ToggleButton>(this);
                Item = Item ?? ControlUtils.FindChild<TreeViewItem>(this);

                //ツリー要素情報が取得できない場合
                if (ParentTreeView == null || Scroll == null || Toggle == null || Item == null)
                {
                    // This return still runs the finally block, so base selection and
                    // SelectedChanged happen even when no scroll is done.
                    return;
                }

                // Both slots are converted to the TreeView's coordinates, so a negative X or Y
                // lies left of or above the visible area.
                Rect toggleButtonSize = TransformToVisual(ParentTreeView).TransformBounds(LayoutInformation.GetLayoutSlot(Toggle));
                Rect itemSize = TransformToVisual(ParentTreeView).TransformBounds(LayoutInformation.GetLayoutSlot(Item));

                // The box spans both widths plus 1 and takes the taller height; e.g. toggle
                // (20,40) 16x16 and item 100x20 give (20,40,117,20).
                Rect slot = new Rect(toggleButtonSize.X, toggleButtonSize.Y, toggleButtonSize.Width + itemSize.Width + 1, toggleButtonSize.Height > itemSize.Height ? toggleButtonSize.Height : itemSize.Height);

                double HorizontalOffset = 0;
                double VerticalOffset = 0;

                // The visible size is the TreeView's size, less the system scroll bar thickness
                // when that bar is shown.
                double PageWidth = Scroll.ComputedVerticalScrollBarVisibility == Visibility.Collapsed ? ParentTreeView.ActualWidth : ParentTreeView.ActualWidth - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;//横スクロールバー幅
                double PageHeight = Scroll.ComputedHorizontalScrollBarVisibility == Visibility.Collapsed ? ParentTreeView.ActualHeight : ParentTreeView.ActualHeight - System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;//縦スクロールバー幅

                //縦スクロールバーサイズを上回る要素は先頭数件しか表示されない
                if (PageHeight <= slot.Height)
                {
                    VerticalOffset = slot.Y;
                }
                else if (slot.Top < 0)
                {
                    VerticalOffset = slot.Y;
                }
                else if (slot.Bottom > PageHeight)
                {
                    // Scrolls down by the overflow only; e.g. PageHeight 300 and a slot at Y 290
                    // with height 20 give Bottom 310 and an offset of 10.
                    VerticalOffset = slot.Bottom - PageHeight;
                }

                //横スクロールバーサイズを上回る要素は先頭数件しか表示されない
                if (PageWidth <= slot.Width)
                {
                    // Mirrors the vertical rules: a box too wide is aligned to its left edge.
                    HorizontalOffset = slot.X;
                }
                else if (slot.Left < 0)
                {
                    HorizontalOffset = slot.X;
                }
                else if (slot.Right > PageWidth)
                {
                    HorizontalOffset = slot.Right - PageWidth;
                }

                // Offsets are added to the current position; zero means that axis already shows
                // the box, and no scroll is requested.
                if (HorizontalOffset != 0)
                {
                    Scroll.ScrollToHorizontalOffset(Scroll.HorizontalOffset + HorizontalOffset);
                }
                if (VerticalOffset != 0)
                {
                    Scroll.ScrollToVerticalOffset(Scroll.VerticalOffset + VerticalOffset);
                }
            }
            catch
            {
            }
            finally
            {
                // Placed in finally so base handling runs after the early return or after an
                // exception from the lookups or transforms.
                base.OnSelected(e);
                if (e.OriginalSource == this)
                {
                    // SelectedChanged bubbles, so a handler on the TreeView receives the selected
                    // item's DataContext, passed as both the second and third arguments.
                    RaiseEvent(new ValueChangedRoutedArgs(null, DataContext, DataContext, SelectedChangedEvent));
                }
            }
        }
    }
}
