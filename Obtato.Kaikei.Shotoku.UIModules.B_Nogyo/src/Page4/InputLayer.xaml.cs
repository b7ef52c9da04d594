/*
 * The input layer of page 4, bound to a B_NogyoPage4Presenter through BindData, with Page expected
 * to be set to a B_NogyoPage4 before any input arrives. A mouse click or Space on a canvas opens
 * either the basic settings board or the item settings board through the presenter. Each call
 * passes the page's Paper, the source element and this layer. Enter and Shift+Enter move focus to
 * the next or previous element, and each time the layer becomes visible it focuses `first`.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{

    /// <summary>
    /// <see cref="InputLayer"/> が表示するユーザーインターフェースを定義します。
    /// </summary>
    public partial class InputLayer
    {

        #region フィールド
        /// <summary>
        /// Null until BindData runs; the handlers use it without a check, so BindData must run
        /// before any input is handled.
        /// </summary>
        B_NogyoPage4Presenter _presenter;
        #endregion

        #region プロパティ
        /// <summary>
        /// この <see cref="InputLayer"/> が配置される先のページを取得・設定します。
        /// </summary>
        public IB_NogyoPage4 Page { get; set; }
        #endregion


        /// <summary>
        /// <see cref="InputLayer" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 依存関係プロパティが変化したときの処理を行います。
        /// </summary>
        /// <param name="e">イベントの内容を格納する <see cref="DependencyPropertyChangedEventArgs" />。</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Runs only on the change to visible, so each time the layer is shown again focus goes
            // back to `first`.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                // 表示時に先頭の項目へフォーカスを設定
                Keyboard.Focus(first);
            }
        }

        #region イベントハンドラ

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        /// <summary>
        /// <paramref name="presenter" /> を利用して初期化を行います。
        /// </summary>
        /// <param name="presenter"><see cref="InputLayer" /> で使用するプレゼンター。</param>
        public void BindData(B_NogyoPage4Presenter presenter)
        {
            _presenter = presenter;
            // The data context is the presenter's BindData object, not the presenter itself.
            this.DataContext = _presenter.BindData;
        }
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var fe = e.Source as FrameworkElement;
            // Page is typed as the interface but is cast to B_NogyoPage4 to reach Paper, so it
            // must be set to that concrete page.
            _presenter.ShowKihonSetteiBoard(((B_NogyoPage4)this.Page).Paper, fe, this);
        }
        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            var fe = e.Source as FrameworkElement;
            _presenter.ShowKamokuSetteiBoard(((B_NogyoPage4)this.Page).Paper, fe, this);
        }
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // スペースキーで開く
            if (e.IsSpaceKey())
            {
                var fe = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard(((B_NogyoPage4)this.Page).Paper, fe, this);
                // Marked handled so the Space press goes no further after the board opens.
                e.Handled = true;
            }
            // Enter 次へナビゲート
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var fe = e.Source as FrameworkElement;
                // Source may not be a FrameworkElement; in that case focus is not moved and the
                // key is left unhandled.
                if (fe != null)
                {
                    // With Shift held the request is Previous, otherwise Next, so Shift+Enter
                    // walks backward through the fields.
                    var request = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(request));
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same key handling as the basic settings handler, except that Space opens the item
        /// settings board.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            // スペースキーで ポップアップ表示対応する
            if (e.IsSpaceKey())
            {
                var fe = e.Source as FrameworkElement;
                _presenter.ShowKamokuSetteiBoard(((B_NogyoPage4)this.Page).Paper, fe, this);
                e.Handled = true;
            }
            // Enter 次へナビゲート
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    var request = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(request));
                    e.Handled = true;
                }
            }
        }
        #endregion

    }
}
