/*
 * Code-behind for the page 1 input layer. It binds to the presenter's model and moves keyboard
 * focus to its first control whenever it is loaded or becomes visible. Clicks and key presses on
 * its canvases open the basic-settings board or the item-settings board on the page's Paper grid.
 * Space opens a board, Enter moves focus forward, and Shift+Enter moves it back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer
    {
        /// <summary>
        /// Set by BindData; the dialog helpers rely on it being set before any click or key press
        /// reaches them.
        /// </summary>
        private B_IppanPage1Presenter _presenter;

        public IB_IppanPage1 Page { get; set; }

        public InputLayer()
        {
            this.InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            //表示になったらフォーカスを移動
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(this.first);
            }
        }

        /// <summary>
        /// フォームの初期化が終わった時に処理
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        /// <summary>
        /// データを連結します
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void BindData(B_IppanPage1Presenter presenter)
        {
            this._presenter = presenter;
            this.DataContext = this._presenter.BindData;
        }


        /// <summary>
        /// Opens the basic-settings board for the clicked element; target is null when the event
        /// source is not a FrameworkElement.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var target = e.Source as FrameworkElement;

            this.OpenKihonSettei(target);
        }

        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            var target = e.Source as FrameworkElement;

            this.OpenKamokuSettei(target);
        }

        /// <summary>
        /// Space opens the board and marks the key handled. Enter and Return are the same WPF key
        /// value, and they move focus instead of opening a board.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            //スペースで基本設定に移動
            if (ImeHelper.IsSpaceKey(e))
            {
                var target = e.Source as FrameworkElement;
                this.OpenKihonSettei(target);
                e.Handled = true;
            }

            // TextBlock(TextBox)上での(Shift)+Enterで入力ボックス移動
            if ((e.Key == Key.Enter || e.Key == Key.Return))
            {
                var target = e.Source as FrameworkElement;
                if (target != null)
                {
                    // Holding Shift gives Previous, so Shift+Enter goes back one field; without
                    // Shift the direction is Next.
                    FocusNavigationDirection navigate = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    target.MoveFocus(new TraversalRequest(navigate));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Works the same as the basic-settings key handler, but opens the item-settings board.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            //スペースで科目設定に移動
            if (ImeHelper.IsSpaceKey(e))
            {
                var target = e.Source as FrameworkElement;
                this.OpenKamokuSettei(target);
                e.Handled = true;
            }

            // TextBlock(TextBox)上での(Shift)+Enterで入力ボックス移動
            if ((e.Key == Key.Enter || e.Key == Key.Return))
            {
                var target = e.Source as FrameworkElement;
                if (target != null)
                {
                    FocusNavigationDirection navigate = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    target.MoveFocus(new TraversalRequest(navigate));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 基本設定ダイアログを開き、フォーカスを設ける
        /// </summary>
        private void OpenKihonSettei(FrameworkElement element)
        {
            // Page must be a B_IppanPage1, which the page's constructor ensures; the board is
            // placed on that page's Paper grid.
            Grid root = (this.Page as B_IppanPage1).Paper;

            this._presenter.ShowKihonSetteiBoard(root, element, this);
        }

        /// <summary>
        /// 科目編集ダイアログを開き、フォーカスを設ける
        /// </summary>
        private void OpenKamokuSettei(FrameworkElement element)
        {
            // A null element is still passed on to the presenter; only an element whose Tag is
            // null stops here.
            if (null != element && null == element.Tag)
            {
                //編集対象ではない境界線の部分はtagがnullなので何もしない
                return;
            }

            Grid root = (this.Page as B_IppanPage1).Paper;

            this._presenter.ShowKamokuSetteiBoard(root, element, this);
        }
    }
}
