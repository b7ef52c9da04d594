/*
 * Handles input on a page's entry layer: it focuses the first field whenever the layer appears,
 * binds to a presenter's data, and routes clicks and key presses on three canvas areas to
 * presenter dialogs. BindData must run before any canvas handler fires, because each handler calls
 * the stored presenter. Page must also be a W_FudosanPage1 by then, because the handlers read
 * Paper from it. In every canvas, Space opens that canvas's dialog, Enter moves focus forward and
 * Shift+Enter moves it back.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Obtato.CommonApp.WPF.Control.Misc;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using System.Windows.Media.Animation;

    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {

        /// <summary>
        /// Set only by BindData and null until then.
        /// </summary>
        private W_FudosanPage1Presenter _presenter;

        /// <summary>
        /// The dialog handlers cast this with `as` and read Paper from the result, so it must hold
        /// a W_FudosanPage1 before they run.
        /// </summary>
        public IW_FudosanPage1 Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Moves keyboard focus to the first field each time the layer becomes visible, not only
        /// when it loads; a change to hidden does nothing.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == UserControl.IsVisibleProperty)
            {
                if ((bool)e.NewValue == true)
                {
                    Keyboard.Focus(this.first);
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        public void BindData(W_FudosanPage1Presenter presenter)
        {
            this._presenter = presenter;
            // Bindings in the XAML resolve against the presenter's BindData object, not against
            // the presenter itself.
            this.DataContext = this._presenter.BindData;

            // Both relationship combo boxes take their choices from the same definition method.
            this.事業専従者_続柄0.ItemsSource = Obtato.Kaikei.Shotoku.事業専従者Def.Get続柄ComboBoxItemSource();
            this.事業専従者_続柄1.ItemsSource = Obtato.Kaikei.Shotoku.事業専従者Def.Get続柄ComboBoxItemSource();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            // If the event source is not a FrameworkElement, the presenter receives null as the
            // focused element.
            var focusedElement = e.Source as FrameworkElement;
            this._presenter.ShowKihonSetteiBoard((this.Page as W_FudosanPage1).Paper, focusedElement, this);
        }

        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            var focusedElement = e.Source as FrameworkElement;
            // Goes through OpenKamokuSettei, which skips elements that have no Tag.
            this.OpenKamokuSettei(focusedElement);
        }

        private void Canvas_MouseLeftButtonDown_OpenFudosanShotokuUchiwakeDialog(object sender, MouseButtonEventArgs e)
        {
            var focusedElement = e.Source as FrameworkElement;
            this._presenter.ShowFudosanShotokuUchiwakeBoard((this.Page as W_FudosanPage1).Paper, focusedElement, this);
        }

        /// <summary>
        /// Space, as judged by ImeHelper.IsSpaceKey, opens the basic settings dialog. Enter steps
        /// through the fields instead of acting inside the focused control. Both keys are marked
        /// handled during the preview phase, so the focused element never sees them.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var focusedElement = e.Source as FrameworkElement;
                this._presenter.ShowKihonSetteiBoard((this.Page as W_FudosanPage1).Paper, focusedElement, this);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var focusedElement = e.Source as FrameworkElement;
                if (focusedElement != null)
                {
                    // Shift is tested as a flag, so Shift+Enter gives Previous and a plain Enter
                    // gives Next.
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    focusedElement.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles keys the same way as the basic-settings handler, but Space goes through
        /// OpenKamokuSettei.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var focusedElement = e.Source as FrameworkElement;
                this.OpenKamokuSettei(focusedElement);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var focusedElement = e.Source as FrameworkElement;
                if (focusedElement != null)
                {
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    focusedElement.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles keys the same way as the other canvases, with Space opening the income breakdown
        /// dialog.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenFudosanShotokuUchiwakeDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var focusedElement = e.Source as FrameworkElement;
                this._presenter.ShowFudosanShotokuUchiwakeBoard((this.Page as W_FudosanPage1).Paper, focusedElement, this);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var focusedElement = e.Source as FrameworkElement;
                if (focusedElement != null)
                {
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    focusedElement.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An element with no Tag opens nothing. A null element passes this check and reaches the
        /// presenter as null.
        /// </summary>
        private void OpenKamokuSettei(FrameworkElement element)
        {
            if (element != null && element.Tag == null)
            {
                return;
            }

            this._presenter.ShowKamokuSetteiBoard((this.Page as W_FudosanPage1).Paper, element, this);
        }
    }
}
