/*
 * Input layer of the second page. BindData must be called first: it stores the presenter, sets the
 * DataContext to the presenter's BindData and fills the 事業専従者_続柄 combo box. Page must also be set,
 * because the handlers cast it to B_FudosanPage2 to pass its Paper. A mouse click or Space on a
 * canvas opens either the KihonSettei board or the FudosanShotokuUchiwake board through the
 * presenter. Enter or Return moves focus instead, and focus goes to the control named first on
 * load and whenever the layer becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public partial class InputLayer : UserControl
    {
        B_FudosanPage2Presenter _presenter;

        public InputLayer()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Only a change to visible moves focus; hiding the layer does nothing here.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue == true)
            {
                Keyboard.Focus(first);
            }
        }

        /// <summary>
        /// 画面ロード時にフォーカスセット処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.Focus();
        }

        public IB_FudosanPage2 Page { get; set; }

        public void BindData(B_FudosanPage2Presenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;

            事業専従者_続柄.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement source = e.Source as FrameworkElement;
            // Passes e.Source, whereas the other click handler passes e.OriginalSource, the
            // innermost element hit.
            _presenter.ShowKihonSetteiBoard((Page as B_FudosanPage2).Paper, source, this);
        }

        private void Canvas_MouseLeftButtonDown_OpenFudosanShotokuUchiwakeDialog(object sender, MouseButtonEventArgs e)
        {
            _presenter.ShowFudosanShotokuUchiwakeBoard(
                (Page as B_FudosanPage2).Paper, // 用紙キャンバス
                e.OriginalSource as FrameworkElement, // 開いた元のコントロール
                this);
        }

        /// <summary>
        /// キーダウンでスペースキーが入力された場合、基本設定ダイヤログが開かれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Marking the event handled stops the Space key from also reaching the focused
            // control.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement source = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((Page as B_FudosanPage2).Paper, source, this);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (element != null)
                {
                    // Shift+Enter moves focus to the previous control; Enter alone moves it to the
                    // next.
                    FocusNavigationDirection focus = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(focus));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// キーダウンでスペースキーが入力された場合、不動産所得内訳ダイヤログが開かれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_PreviewKeyDown_OpenFudosanShotokuUchiwakeDialog(object sender, KeyEventArgs e)
        {
            // Same handling as the KihonSettei key handler, but it opens the
            // FudosanShotokuUchiwake board with e.Source as the origin.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement source = e.Source as FrameworkElement;
                _presenter.ShowFudosanShotokuUchiwakeBoard(
                    (Page as B_FudosanPage2).Paper, // 用紙キャンバス
                    source, // 開いた元のコントロール
                    this);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (element != null)
                {
                    FocusNavigationDirection focus = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(focus));
                    e.Handled = true;
                }
            }
        }
    }
}
