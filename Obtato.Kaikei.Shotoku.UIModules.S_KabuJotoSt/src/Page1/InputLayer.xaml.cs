/*
 * Input layer of the first form page. BindData keeps the presenter and binds the controls to the
 * presenter's shared return data object. Keyboard focus goes to the element named first when the
 * layer loads and whenever it becomes visible. A click, or a space key the helper recognises, on a
 * canvas calls the presenter's ShowKihonSetteiBoard, while Enter moves focus between fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.ViewModel;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    public partial class InputLayer : UserControl
    {
        private JotoPage1PagePresenter _presenter;

        public IJotoPage1View Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any canvas handler fires, because those handlers call the stored
        /// presenter.
        /// </summary>
        public void BindData(JotoPage1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // This refocuses each time the layer turns visible again, not only on the first load.
            if (e.Property == FrameworkElement.IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.Focus();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var FE = e.Source as FrameworkElement;
            // Passes the page's Paper, the clicked element and this layer, so Page must hold a
            // JotoPage1View.
            _presenter.ShowKihonSetteiBoard((Page as JotoPage1View).Paper,FE, this);
        }

        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Marking the event handled keeps the space from also reaching the focused control as
            // input.
            if (ImeHelper.IsSpaceKey(e)) { 
                var FE = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((Page as JotoPage1View).Paper,FE, this);

                e.Handled = true;
            }

            if (e.Key == Key.Return|| e.Key==Key.Return)
            {
                var userCtrl = e.Source as FrameworkElement;
                if (userCtrl != null)
                {
                    // With Shift held, Shift+Enter moves to the previous field, and plain Enter
                    // moves to the next.
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    userCtrl.MoveFocus(new TraversalRequest(direction));

                    // The event is marked handled only when focus was actually moved, so Enter
                    // from a source that is not a FrameworkElement passes on untouched.
                    e.Handled = true;
                }
            }
        }
    }
}
