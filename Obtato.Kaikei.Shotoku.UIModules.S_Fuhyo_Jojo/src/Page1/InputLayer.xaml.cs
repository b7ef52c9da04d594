/*
 * Input layer of page 1. It binds to the presenter's data object and puts keyboard focus on the
 * element named first when it is shown or loaded. A click or Space on the canvas opens the
 * presenter's ShowKihonSetteiBoard, and Enter or Shift+Enter moves focus forward or back. BindData
 * must run before any handler, because the handlers call through _presenter. Page must be a
 * FuhyoPage1View, because its Paper is read after an as-cast.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Windows.Prefix;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Library.Presenter;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        #region 変数

        FuhyoPage1PagePresenter _presenter;

        #endregion

        #region プロパティ

        /// <summary>
        /// 親のウィンドウ
        /// </summary>
        public IFuhyoPage1View Page { get; set; }

        #endregion

        #region コンストラクタ

        public InputLayer()
        {
            this.InitializeComponent();

        }

        #endregion

        #region メソッド

        public void BindData(FuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;

            this.DataContext = this._presenter.BindData;
        }

        #endregion

        #region オーバーライド

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Focusing on every change to visible, not only on Loaded, puts the cursor back on the
            // first field each time the page is shown again.
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(this.first);
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 起動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement target = e.Source as FrameworkElement;

            // The clicked element, taken as the event source, is passed as the target together
            // with the page's Paper and this layer.
            this._presenter.ShowKihonSetteiBoard((Page as FuhyoPage1View).Paper, target, this);
        }

        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Space opens the same board as a click and is marked handled, so the key is not
            // processed further.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement target = e.Source as FrameworkElement;

                this._presenter.ShowKihonSetteiBoard((Page as FuhyoPage1View).Paper, target, this);
                e.Handled = true;
            }

            // [Enter] [Shift] + [Enter]
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                var ctrl = e.Source as FrameworkElement;
                if (ctrl != null)
                {
                    // Holding Shift selects Previous and otherwise Next, so Shift+Enter moves
                    // focus to the preceding element in tab order. Marking the key handled stops
                    // the default Enter behaviour.
                    var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > ModifierKeys.None
                        ? FocusNavigationDirection.Previous
                        : FocusNavigationDirection.Next;
                    ctrl.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        #endregion
    }

}
