/*
 * FusenItemControl shows one FusenItem, taken from its DataContext, on a Canvas parent and lets
 * the user move it, resize it, recolour it, edit its comment or apply a preset. Moving and
 * resizing start on the grips, but the move and leave handlers are attached to the parent in
 * Loaded, so tracking goes on while the pointer is off the grip. Each user action is reported
 * through its own event, most carrying a FusenItemEventArgs with the item and a
 * FusenItemEventAction. PointExtension.Repoint shifts the vertices of the resize polygons when the
 * size changes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
    public static class PointExtension
    {
        /// <summary>
        /// Returns a new point moved by x and y; the origin point is left as it was.
        /// </summary>
        public static Point Repoint(this Point origin, double x, double y)
        {
            return new Point(origin.X + x, origin.Y + y);
        }
    }



    /// <summary>
    /// FusenItemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class FusenItemControl : UserControl
    {
        #region ドラッグ操作関連
        /// <summary>
        /// True from a left-button press on the drag grip until the button is released or the
        /// pointer leaves.
        /// </summary>
        private bool dragStart = false;
        /// <summary>
        /// Last pointer position in parent coordinates; it is updated on every move, so each move
        /// applies only the step since the previous one.
        /// </summary>
        private Point dragStartPos;

        /// <summary>
        /// Same pairing as the drag fields, used by the resize grip.
        /// </summary>
        private bool resizeStart = false;
        private Point resizeStartPos;
        #endregion

        #region 付箋削除イベントの定義
        //付箋削除イベント用デリゲートを定義
        //引数で内容をわたしたいときはEventArgsから派生したクラスを作る
        public event EventHandler<FusenItemEventArgs> ItemDeleting;

        //パブリックでなくともイベント呼び出しメソッドを定義しておくと呼び出しの記述がスッキリする
        protected virtual void OnItemDeleting(FusenItemEventArgs e)
        {
            // Raises the event only when someone is subscribed; OnItemDragged, OnItemResized,
            // OnItemChanged and OnClicked do the same.
            if (ItemDeleting != null)
            {
                ItemDeleting(this, e);
            }
        }
        #endregion
        #region 付箋位置変更イベントの定義

        public event System.Windows.RoutedEventHandler ItemDragged;

        protected virtual void OnItemDragged(RoutedEventArgs e)
        {
            if (ItemDragged != null)
            {
                ItemDragged(this, e);
            }
        }
        #endregion

        #region ／付箋位置変更イベントの定義

        #region 付箋サイズ変更イベントの定義

        public event System.Windows.RoutedEventHandler ItemResized;

        protected virtual void OnItemResized(RoutedEventArgs e)
        {
            if (ItemResized != null)
            {
                ItemResized(this, e);
            }
        }
        #endregion

        #region 付箋内容変更イベントの定義

        public event EventHandler<FusenItemEventArgs> ItemChanged;

        //パブリックでなくともイベント呼び出しメソッドを定義しておくと呼び出しの記述がスッキリする
        protected virtual void OnItemChanged(FusenItemEventArgs e)
        {
            if (ItemChanged != null)
            {
                ItemChanged(this, e);
            }
        }
        #endregion

        #region 付箋クリックイベントの定義

        //付箋クリックイベント用デリゲートを定義
        //引数で内容をわたしたいときはEventArgsから派生したクラスを作る
        public event EventHandler<FusenItemEventArgs> Clicked;

        //パブリックでなくともイベント呼び出しメソッドを定義しておくと呼び出しの記述がスッキリする
        protected virtual void OnClicked(FusenItemEventArgs e)
        {
            if (Clicked != null)
            {
                Clicked(this, e);
            }
        }
        #endregion

        #region constructor

        public FusenItemControl()
        {
            InitializeComponent();
            // Lets clicks pass through copyLabel to whatever lies under it.
            this.copyLabel.IsHitTestVisible = false;
        }
        #endregion

        #region ドラック停止
        private void StopDragging(object sender, RoutedEvent routedEvent)
        {
            // Does nothing unless a drag is in progress, so a mouse leave without a drag raises no
            // ItemDragged.
            if (dragStart)
            {
                (sender as UIElement).ReleaseMouseCapture();

                var left = Canvas.GetLeft(this);
                var top = Canvas.GetTop(this);

                // 軸のマージン
                var marginX = this.Width + 10;
                var marginY = this.Height + 10;

                // Free room in the parent: parent width minus note width. With a parent 800 wide
                // and a note 300 wide this is 500, and the margin is 310.
                var actualWidth = (this.Parent as FrameworkElement).ActualWidth - this.Width;
                var actualHeight = (this.Parent as FrameworkElement).ActualHeight - this.Height;

                // Clamps Left to [-(Width + 10), parent width + 10]; in the example that is [-310,
                // 810]. Top is clamped to [-15, parent height + 10].
                Canvas.SetLeft(this, Math.Min(actualWidth + marginX, Math.Max(0 - marginX, left)));
                // 上のマージン(-15)は付箋の大きさが小さい場合にコメントが見える限界位置
                Canvas.SetTop(this, Math.Min(actualHeight + marginY, Math.Max(-15, top)));

                dragStart = false;

                // Raised only after the final position has been clamped and the flag reset.
                OnItemDragged(new RoutedEventArgs(routedEvent, this));
            }
        }
        #endregion

        private void StopResizing(RoutedEvent routedEvent)
        {
            // No clamping here; the size from the last move is kept as it is and ItemResized is
            // raised.
            if (resizeStart)
            {
                resizeStart = false;

                OnItemResized(new RoutedEventArgs(routedEvent, this));

            }
        }
        #endregion

        #region event handler
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // Hooks the parent's move and leave events, so a drag or resize follows the pointer
            // across the whole parent and ends when the pointer leaves it.
            if (this.Parent != null)
            {
                UIElement parent = this.Parent as UIElement;
                parent.MouseMove += dragGrip_MouseMove;
                parent.MouseLeave += dragGrip_MouseLeave;

                parent.MouseMove += resizeGrip_MouseMove;
                parent.MouseLeave += resizeGrip_MouseLeave;
            }
        }

        #region ドラッグ用イベントハンドラ
        private void dragGrip_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStart = true;
            // Records the start position in parent coordinates, the same space the move handler
            // uses. Mouse capture keeps the button-up on the grip even when the pointer is outside
            // it.
            this.dragStartPos = e.GetPosition(this.Parent as UIElement);
            (sender as IInputElement).CaptureMouse();
        }

        private void dragGrip_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            StopDragging(sender, e.RoutedEvent);
        }

        private void dragGrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragStart)
            {
                // Step example: start (100, 100) and move to (105, 98) give Left +5 and Top -2;
                // (105, 98) then becomes the new start.
                var p = e.GetPosition(this.Parent as UIElement);

                var offsetX = p.X - dragStartPos.X;
                var offsetY = p.Y - dragStartPos.Y;

                Canvas.SetLeft(this, Canvas.GetLeft(this) + offsetX);
                Canvas.SetTop(this, Canvas.GetTop(this) + offsetY);

                dragStartPos = p;
            }
        }

        private void dragGrip_MouseLeave(object sender, MouseEventArgs e)
        {
            StopDragging(sender, e.RoutedEvent);
        }
        #endregion

        #region リサイズ用イベントハンドラ
        private void resizeGrip_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            resizeStart = true;

            // Unlike dragging, this does not capture the mouse.
            this.resizeStartPos = e.GetPosition(this.Parent as UIElement);
        }

        private void resizeGrip_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            StopResizing(e.RoutedEvent);
        }

        private void resizeGrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (resizeStart)
            {
                var p = e.GetPosition(this.Parent as UIElement);

                // Grows or shrinks by the pointer step and never goes below 0: Width 300 with a
                // step of -350 gives 0.
                this.Width = Math.Max(0, this.Width + p.X - resizeStartPos.X);
                this.Height = Math.Max(0, this.Height + p.Y - resizeStartPos.Y);

                resizeStartPos = p;
            }
        }

        private void resizeGrip_MouseLeave(object sender, MouseEventArgs e)
        {
            StopResizing(e.RoutedEvent);
        }
        #endregion

        #region サイズ変更
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Size change per axis. With no earlier size (0), the change is measured from 200 by
            // 150, so the polygons are treated as laid out for that size. For example, a first
            // layout at 300 by 72 gives +100 and -78.
            var diffWidth = e.NewSize.Width - (e.PreviousSize.Width > 0 ? e.PreviousSize.Width : 200);
            var diffHeight = e.NewSize.Height - (e.PreviousSize.Height > 0 ? e.PreviousSize.Height : 150);

            #region リサイズ枠移動
            // Vertex 0 stays fixed, vertex 1 moves down, vertices 2 and 3 move right and down, and
            // vertex 4 moves right. resizeArea must hold at least five points and resizeGrip at
            // least three, or the indexing throws.
            this.resizeArea.Points = new PointCollection()
            {
                this.resizeArea.Points[0],
                this.resizeArea.Points[1].Repoint(0, diffHeight),
                this.resizeArea.Points[2].Repoint(diffWidth, diffHeight),
                this.resizeArea.Points[3].Repoint(diffWidth, diffHeight),
                this.resizeArea.Points[4].Repoint(diffWidth, 0),
            };
            #endregion

            #region リサイズグリップ移動
            // The whole grip triangle moves with the bottom-right corner.
            this.resizeGrip.Points = new PointCollection()
            {
                this.resizeGrip.Points[0].Repoint(diffWidth, diffHeight),
                this.resizeGrip.Points[1].Repoint(diffWidth, diffHeight),
                this.resizeGrip.Points[2].Repoint(diffWidth, diffHeight),
            };
            #endregion
        }


        #endregion

        #region 付箋削除
        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            var fusenItem = this.DataContext as FusenItem;
            // Only raises ItemDeleting; removing the control and flagging the item are up to the
            // subscriber.
            this.OnItemDeleting(new FusenItemEventArgs(fusenItem, e.RoutedEvent, this)
            {
                Action = FusenItemEventArgs.FusenItemEventAction.Deleted,
            });
        }
        #endregion

        #region 色選択
        private void colorPickerButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between Visible and Collapsed; a Hidden area is left as it is.
            switch (this.colorPickerArea.Visibility)
            {
                case Visibility.Visible:
                    this.colorPickerArea.Visibility = Visibility.Collapsed;
                    break;
                case Visibility.Collapsed:
                    this.colorPickerArea.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void ColorPicker_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only clicks on a Rectangle swatch choose a colour.
            if (sender is Rectangle == false)
            {
                return;
            }

            var itemModel = this.DataContext as FusenItem;

            // Takes the colour from the second gradient stop, so every swatch needs a
            // LinearGradientBrush with at least two stops.
            itemModel.Color
                = ((sender as Rectangle).Fill as LinearGradientBrush).GradientStops[1].Color;

            this.colorPickerArea.Visibility = Visibility.Collapsed;

            this.OnItemChanged(new FusenItemEventArgs(itemModel, e.RoutedEvent, this)
            {
                Action = FusenItemEventArgs.FusenItemEventAction.Changed,
            });
        }
        #endregion

        #region コメント編集
        private void commentInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the colour button, which makes the text box lose focus and so
            // commits the comment through commentInput_LostFocus.
            if (e.Key == Key.Return)
            {
                this.colorPickerButton.Focus();
            }
        }

        private void commentInput_LostFocus(object sender, RoutedEventArgs e)
        {
            // Raises ItemChanged on every loss of focus, whether or not the text changed.
            var itemModel = this.DataContext as FusenItem;

            this.OnItemChanged(new FusenItemEventArgs(itemModel, e.RoutedEvent, this)
            {
                Action = FusenItemEventArgs.FusenItemEventAction.Changed,
            });
        }
        #endregion

        #region プリセット付箋追加
        private void fusenSelectComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedItem back to null below fires this handler again; this check ends
            // that second call.
            if (this.fusenSelectComboBox.SelectedItem == null)
            {
                return;
            }

            // The preset supplies both the comment (its Name) and the colour; the selection is
            // then cleared so the same preset can be chosen again.
            var selectedItem = this.fusenSelectComboBox.SelectedItem as FusenComboBoxItem;

            var itemModel = this.DataContext as FusenItem;

            // 値の反映
            itemModel.Comment = selectedItem.Name;
            itemModel.Color = selectedItem.Color;

            // 選択解除
            this.fusenSelectComboBox.SelectedItem = null;

            this.OnItemChanged(new FusenItemEventArgs(itemModel, e.RoutedEvent, this)
            {
                Action = FusenItemEventArgs.FusenItemEventAction.Changed,
            });

        }
        #endregion

        #region 付箋クリック
        /// <summary>
        /// 画面付箋をクリックしたときに行う処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events tunnel down, so any mouse press inside the item raises Clicked before
            // child controls handle it; FusenControl uses this to bring the item to the front.
            var itemModel = this.DataContext as FusenItem;

            this.OnClicked(new FusenItemEventArgs(itemModel, e.RoutedEvent, this)
            {
                Action = FusenItemEventArgs.FusenItemEventAction.Clicked,
            });
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// The debugger steps over this class's members.
    /// </summary>
    [DebuggerStepThrough]
    public class FusenItemEventArgs : RoutedEventArgs
    {
        private FusenItem fusenItem;
        public FusenItem FusenItem
        {
            get { return fusenItem; }
            set { fusenItem = value; }
        }

        /// <summary>
        /// Set by the raising code to Deleted, Changed or Clicked; constructors leave it at
        /// Clicked, the enum default.
        /// </summary>
        public FusenItemEventAction Action { get; set; }

        //コンストラクタ
        public FusenItemEventArgs(FusenItem fusenItem)
        {
            this.FusenItem = fusenItem;
        }
        /// <summary>
        /// Passes the routed event and source to RoutedEventArgs; receivers read Source to get the
        /// raising FusenItemControl.
        /// </summary>
        public FusenItemEventArgs(FusenItem fusenItem, System.Windows.RoutedEvent routedEvent, object source)
            :
            base(routedEvent, source)
        {
            this.FusenItem = fusenItem;
        }
        public FusenItemEventArgs() { }

        public enum FusenItemEventAction
        {
            Clicked,
            Changed,
            Deleted,
        }
    }
}
