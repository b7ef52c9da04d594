/*
 * Code-behind for the first page's input layer. It takes the page presenter's view model as its
 * DataContext and puts keyboard focus on the control named first when it loads or becomes visible.
 * Mouse clicks or space presses on menu canvases open helper boards through the presenter, and
 * Enter or Shift+Enter move focus forward or back. BindData has to run before any handler fires,
 * and Page has to hold a SakimonoFuhyoPage1View, because the handlers use _presenter and the
 * page's Paper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Assigned in BindData and used by every board-opening handler below.
        /// </summary>
        private SakimonoFuhyoPage1PagePresenter _presenter;

        /// <summary>
        /// Cast to SakimonoFuhyoPage1View in the handlers to reach its Paper, which is passed to
        /// the presenter together with the source element and this layer.
        /// </summary>
        public ISakimonoFuhyoPage1View Page
        {
            get;
            set;
        }

        public InputLayer()
        {
            InitializeComponent();
        }

        public void BindData(SakimonoFuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;
            // The DataContext is the presenter's view model, so the XAML bindings resolve against
            // its 申告書B property.
            this.DataContext = this._presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Refocuses on every change to visible, not only on first load, so coming back to the
            // page puts the caret on the first field again.
            if ((e.Property == UIElement.IsVisibleProperty) && (bool)e.NewValue)
            {
                Keyboard.Focus(this.first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        #region ショートカット操作による補助ボードの表示＆フォーカスの調整処理
        /// <summary>
        /// ばねXメニュー コントロールのマウスクリック操作による補助ボードの表示
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            // If the source is not a FrameworkElement, the cast yields null and null is passed on
            // to the presenter.
            var ex = e.Source as FrameworkElement;

            this._presenter.ShowKihonSetteiBoard((this.Page as SakimonoFuhyoPage1View).Paper,
                                                 ex, this);
        }

        /// <summary>
        /// ばねXメニュー コントロールのキーボード操作による補助ボードの表示
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // ImeHelper decides what counts as a space press; marking the event handled keeps the
            // space from also being typed into the control.
            if (ImeHelper.IsSpaceKey(e))
            {
                var ex = e.Source as FrameworkElement;

                this._presenter.ShowKihonSetteiBoard((this.Page as SakimonoFuhyoPage1View).Paper,
                                                      ex, this);
                e.Handled = true;
            }

            //Enter/Shift+Enter による移動処理
            if (e.Key == Key.Return ||
                e.Key == Key.Return)
            {
                var ex = e.Source as FrameworkElement;
                if (ex != null)
                {
                    // Shift held gives Previous, otherwise Next; for example, Shift+Enter on the
                    // second field moves focus back to the first.
                    var r = (Keyboard.Modifiers & ModifierKeys.Shift) > 0
                            ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    ex.MoveFocus(new TraversalRequest(r));
                    // Marking it handled keeps the Enter from also acting as input in the focused
                    // control.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 本年分以後に純損失の繰越しがある時 --(その１)-コントロールのマウスクリック操作による補助ボードの表示
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenHonnenKurikoshiSonshitsuDialog_Zennenbun(object sender, MouseButtonEventArgs e)
        {
            // 第一表 selects which block the loss carryforward board opens with; the keyboard handler
            // below passes the same value.
            OpenHonnenKurikoshiSonshitsuDialog(e.Source, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第一表);
        }

        /// <summary>
        /// 本年分以後に純損失の繰越しがある時 --(その１)-コントロールのキーボード操作による補助ボードの表示
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenHonnenKurikoshiSonshitsuDialog_Zennenbun(object sender, KeyEventArgs e)
        {
            OpenHonnenKurikoshiSonshitsuDialog_KeyDown(sender, e, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第一表);
        }

        /// <summary>
        /// 本年分以後に純損失の繰越しがある時 --(その２)-コントロールのマウスクリック操作による補助ボードの表示
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenHonnenKurikoshiSonshitsuDialog_Sakimono(object sender, MouseButtonEventArgs e)
        {
            // Same board, opened with block type 第四表 for the second carryforward area.
            OpenHonnenKurikoshiSonshitsuDialog(e.Source, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第四表);
        }

        /// <summary>
        /// 本年分以後に純損失の繰越しがある時 --(その２)-コントロールのキーボード操作による補助ボードの表示
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenHonnenKurikoshiSonshitsuDialog_Sakimono(object sender, KeyEventArgs e)
        {
            OpenHonnenKurikoshiSonshitsuDialog_KeyDown(sender, e, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第四表);
        }

        /// <summary>
        /// ブロック名が示す補助ボードを表示する。
        /// </summary>
        private void OpenHonnenKurikoshiSonshitsuDialog(object element, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType blockType)
        {
            // Shared by the mouse and keyboard paths; element is null when the event source is not
            // a FrameworkElement.
            _presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((this.Page as SakimonoFuhyoPage1View).Paper, element as FrameworkElement, this, blockType);
        }

        /// <summary>
        /// ブロック名が示す補助ボードを表示する（System.Windows.Input.KeyEventArgs版）
        /// </summary>
        private void OpenHonnenKurikoshiSonshitsuDialog_KeyDown(object sender, KeyEventArgs e, Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType blockType)
        {
            // Mirrors the space and Enter handling of the basic settings handler above, but opens
            // the carryforward board for the given block.
            if (ImeHelper.IsSpaceKey(e))
            {
                OpenHonnenKurikoshiSonshitsuDialog(e.Source, blockType);
                e.Handled = true;
            }

            //Enter/Shift+Enter による移動処理
            if (e.Key == Key.Return ||
                e.Key == Key.Return)
            {
                var ex = e.Source as FrameworkElement;
                if (ex != null)
                {
                    var r = (Keyboard.Modifiers & ModifierKeys.Shift) > 0
                            ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    ex.MoveFocus(new TraversalRequest(r));
                    e.Handled = true;
                }
            }
        }
        #endregion

    }
}
