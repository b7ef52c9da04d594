/*
 * Code-behind for page one's input layer. It puts keyboard focus on the control named first when
 * the layer loads and again each time it becomes visible. Once the page hands over its presenter,
 * it binds the form data and fills three 続柄 combo boxes. Clicks and key presses on canvases become
 * requests to the presenter to open a setting board: Space opens the same board a left click does,
 * Enter moves focus forward and Shift+Enter moves it back. BindData and the Page property must
 * both be set before these handlers run, because they use the stored presenter and cast Page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set by the W_IppanPage1 constructor to the page itself; the handlers cast it back to
        /// W_IppanPage1 to reach its Paper.
        /// </summary>
        public IW_IppanPage1 Page
        {
            get;
            set;
        }

        /// <summary>
        /// Stored by BindData and used by every board-opening handler, so it is null until BindData
        /// has run.
        /// </summary>
        private W_IppanPage1Presenter _presenter;

        public InputLayer()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Fires on every change to visible, not only the first load, so focus returns to first
            // whenever the layer is shown again.
            if (e.Property == UserControl.IsVisibleProperty && (bool)e.NewValue == true)
            {
                Keyboard.Focus(first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.Focus();
        }

        /// <summary>
        /// バインドを設定
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(W_IppanPage1Presenter presenter)
        {
            _presenter = presenter;
            // StaticLayer binds to the same presenter's BindData, so both layers show one shared
            // data object.
            this.DataContext = _presenter.BindData;

            事業専従者_続柄0.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            事業専従者_続柄1.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            事業専従者_続柄2.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard((Page as W_IppanPage1).Paper, element, this);
        }

        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = e.Source as FrameworkElement;
            OpenKamokuSettei(element);
        }

        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Marking the key handled keeps the Space press from also reaching the focused
            // control.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement element = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((Page as W_IppanPage1).Paper, element, this);
                e.Handled = true;
            }
            else if(e.Key==Key.Enter || e.Key == Key.Return)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if(element!=null)
                {
                    // Shift held gives Previous and otherwise Next, so Shift+Enter steps back one
                    // field and plain Enter steps forward.
                    FocusNavigationDirection navi=(Keyboard.Modifiers&ModifierKeys.Shift)>0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(navi));
                    e.Handled = true;
                }
            }
        }

        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement element = e.Source as FrameworkElement;
                OpenKamokuSettei(element);
                e.Handled = true;
            }
            else if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (element != null)
                {
                    FocusNavigationDirection navi = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(navi));
                    e.Handled = true;
                }
            }
        }

        private void OpenKamokuSettei(FrameworkElement element)
        {
            // A non-null element without a Tag opens nothing, while a null element still goes on
            // to the presenter.
            if (element != null && element.Tag == null)
            {
                return;
            }
            _presenter.ShowKamokuSetteiBoard((Page as W_IppanPage1).Paper, element, this);
        }
    }
}
