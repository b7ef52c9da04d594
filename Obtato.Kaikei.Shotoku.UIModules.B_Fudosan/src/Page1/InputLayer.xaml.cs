/*
 * Code-behind for page one's input layer. It binds to the shared data and keeps keyboard focus on
 * the control named first whenever the layer loads or becomes visible. Clicks and Space presses on
 * name and account fields become presenter requests to open the basic-setting or account-setting
 * board over the page's Paper, while Enter moves focus forward and Shift+Enter moves it back.
 * BindData and Page must both be set, as the page constructor does, before any handler runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// The presenter is stored by BindData; every handler below calls through it.
        /// </summary>
        private B_FudosanPage1Presenter _presenter;

        /// <summary>
        /// ページ
        /// </summary>
        public IB_FudosanPage1 Page { get; set; }

        public InputLayer()
        {
            this.InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Focus is taken only when the layer changes from hidden to visible.
            if (e.Property == UIElement.IsVisibleProperty)
            {
                if ((bool)e.NewValue)
                {
                    Keyboard.Focus(this.first);
                }
            }
        }

        /// <summary>
        /// ユーザーコントロールのロードイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        /// <summary>
        /// The DataContext is the presenter's shared BindData, the same object the static and mask
        /// layers use.
        /// </summary>
        public void BindData(B_FudosanPage1Presenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// 名称、スペースキーでクリックした際のみフレームを開く。
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement elem = e.Source as System.Windows.FrameworkElement;

            // Page is expected to be a B_FudosanPage1, and its Paper is the surface the board is
            // positioned against.
            _presenter.ShowKihonSetteiBoard(((this.Page as B_FudosanPage1).Paper as FrameworkElement), elem, this);
        }

        /// <summary>
        /// 科目名称、スペースキーでクリックした際のみフレームを開く。
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement elem = e.Source as System.Windows.FrameworkElement;

            OpenKamokuSettei(elem);
        }

        /// <summary>
        /// デフォルト科目設定のSpaceKeyDownイベント
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // The Space check and the Enter check are independent, and each marks the key as
            // handled only when it acts.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as System.Windows.FrameworkElement;

                _presenter.ShowKihonSetteiBoard(((this.Page as B_FudosanPage1).Paper as FrameworkElement), elem, this);
                e.Handled = true;
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Holding Shift moves focus to the previous control; otherwise focus moves to
                    // the next one, so Enter behaves like Tab and Shift+Tab.
                    elem.MoveFocus(new TraversalRequest((((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next)));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 科目設定のExecuteKeyDownイベント
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as System.Windows.FrameworkElement;

                OpenKamokuSettei(elem);
                e.Handled = true;
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    elem.MoveFocus(new TraversalRequest((((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next)));
                    e.Handled = true;
                }
            }
        }

        private void OpenKamokuSettei(FrameworkElement element)
        {
            // An element without a Tag has no account to edit, so nothing opens. A null element
            // passes through, and the presenter then places the board at (0, 0) with no Tag.
            if (element != null && element.Tag == null)
            {
                return;
            }

            _presenter.ShowKamokuSetteiBoard(((this.Page as B_FudosanPage1).Paper as FrameworkElement), element, this);
        }
    }
}
