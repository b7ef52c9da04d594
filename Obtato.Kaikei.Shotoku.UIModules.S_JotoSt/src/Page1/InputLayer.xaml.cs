/*
 * Code-behind for page 1's input layer. It takes its DataContext from the page presenter's
 * BindData object and sends clicks and Space presses on certain canvases to the presenter's dialog
 * methods. Enter moves focus forward and Shift+Enter moves it back. BindData must run before any
 * dialog handler fires, and Page must hold a TochiTatePage1View, because each handler passes that
 * view's Paper to the presenter. A rectangle toggles the 区分5面 flag on the bound data directly
 * instead of going through the presenter, and the control named first is given initial focus on
 * load and whenever the layer becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set by BindData and used by every dialog handler; it stays null until then.
        /// </summary>
        private TochiTatePage1PagePresenter _presenter;
        public ITochiTatePage1View Page { get; set; }
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the presenter and binds this layer to its current BindData object; once the
        /// presenter builds a new object, this must run again or the layer keeps showing the old
        /// one.
        /// </summary>
        public void BindData(TochiTatePage1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// Sets initial focus each time the layer becomes visible, not only on first load, so
        /// returning to the page puts input back on the first field; a change to hidden is ignored.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                this.first.InitialFocus = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.InitialFocus = true;
        }

        /// <summary>
        /// e.Source is the element actually clicked inside the canvas, which can differ from
        /// sender, and it is what the presenter receives along with the view's Paper and this
        /// layer.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var src = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard((Page as TochiTatePage1View).Paper, src, this);
        }

        /// <summary>
        /// Space opens the same dialog as a click and is marked handled so it goes no further.
        /// Enter moves focus to the next control and Shift+Enter to the previous one, so these
        /// canvases step through like ordinary fields.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var src = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((Page as TochiTatePage1View).Paper, src, this);
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return)
            {
                var sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    // Shift is tested as a bit flag because Modifiers can hold several keys at
                    // once, so Ctrl+Shift+Enter still moves focus backwards.
                    var direction = (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) > 0
                        ? System.Windows.Input.FocusNavigationDirection.Previous
                        : System.Windows.Input.FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new System.Windows.Input.TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same as the click handler above, but calls the presenter's _BAddress variant.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog_BAddress(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var src = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard_BAddress((Page as TochiTatePage1View).Paper, src, this);
        }

        /// <summary>
        /// Same Space and Enter handling as Canvas_PreviewKeyDown_OpenKihonSetteiDialog, but routed
        /// to the _BAddress dialog.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog_BAddress(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var src = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard_BAddress((Page as TochiTatePage1View).Paper, src, this);
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return)
            {
                var sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    var direction = (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) > 0
                        ? System.Windows.Input.FocusNavigationDirection.Previous
                        : System.Windows.Input.FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new System.Windows.Input.TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same as the click handler above, but calls the presenter's _BJob variant.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog_BJob(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var src = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard_BJob((Page as TochiTatePage1View).Paper, src, this);
        }

        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog_BJob(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var src = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard_BJob((Page as TochiTatePage1View).Paper, src, this);
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return)
            {
                var sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    var direction = (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) > 0
                        ? System.Windows.Input.FocusNavigationDirection.Previous
                        : System.Windows.Input.FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new System.Windows.Input.TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

		/// <summary>
		/// Flips 区分5面 on the page-1 object of the bound data, so each click or Space press
		/// alternates it; returns early while no DataContext is set.
		/// </summary>
		private void ToggleCircle_5Men(string controlName)
        {
            if (this.DataContext == null) return;
            var core = ((申告所BTochiTate)this.DataContext).TochiTatePage1.AsV20();
            core.区分5面 = !core.区分5面;
        }

		/// <summary>
		/// Focuses the clicked rectangle first so that later key presses go to it.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_5Men(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var item = sender as Rectangle;
            item.Focus();
            var src = e.Source as FrameworkElement;
            ToggleCircle_5Men(src.Name);
        }

		/// <summary>
		/// Space toggles the flag the same way a click does; Enter and Shift+Enter move focus as in
		/// the canvas handlers.
		/// </summary>
		private void ToggleCircle_KeyDown_5Men(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var src = e.Source as FrameworkElement;
				ToggleCircle_5Men(src.Name);
                e.Handled = true;
            }
            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return)
            {
                var sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    var direction = (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) > 0
                        ? System.Windows.Input.FocusNavigationDirection.Previous
                        : System.Windows.Input.FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new System.Windows.Input.TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }
    }
}
