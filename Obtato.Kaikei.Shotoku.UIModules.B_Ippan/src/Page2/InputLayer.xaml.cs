/*
 * Handles input on page 2. BindData takes in the presenter and its shared data and fills the four
 * 続柄 combo boxes. first gets focus on load and whenever the layer becomes visible. Canvas handlers
 * open the presenter's setting boards anchored on the page's Paper, by mouse or by Space. Enter
 * and Shift+Enter move focus forward or back. The kenri and koushin controls toggle 種別 on rows 0
 * and 1 of 地代家賃 in Page3[0].
 */
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Obtato.CommonApp.WPF.Control.Misc;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// Interaction logic for InputLayer.xaml
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set only in BindData. The dialog handlers depend on it, so BindData must run before they
        /// fire.
        /// </summary>
        private B_IppanPage2Presenter _presenter;
        /// <summary>
        /// Set by the page constructor, and cast back to B_IppanPage2 to reach Paper.
        /// </summary>
        public IB_IppanPage2 Page { get; set; }

        public InputLayer()
        {
            this.InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Runs each time the layer becomes visible, not just on first load.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue == true)
            {
                Keyboard.Focus(first);
            }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();

        }

        public void BindData(B_IppanPage2Presenter presenter)
        {
            this._presenter = presenter;
            // Bindings edit the presenter's shared data object directly. ToggleCircle later reads
            // the same object back from DataContext.
            this.DataContext = this._presenter.BindData;

            // Each combo box gets the result of its own call.
            this.事業専従者_続柄0.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            this.事業専従者_続柄1.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            this.事業専従者_続柄2.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            this.事業専従者_続柄3.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement sourceElement = e.Source as FrameworkElement;

            // e.Source, the element that raised the click, is passed to the board as its anchor.
            this._presenter.ShowKihonSetteiBoard((Page as B_IppanPage2).Paper, sourceElement, this);
        }

        private void Canvas_MouseLeftButtonDown_OpenTsukibetsuSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement sourceElement = e.Source as FrameworkElement;

            this._presenter.ShowTsukibetsuSetteiSlidingBoard((Page as B_IppanPage2).Paper, sourceElement, this);
        }

        /// <summary>
        /// Space opens the board and is marked handled, so the control never sees it. Enter moves
        /// focus instead, and Shift+Enter moves it backwards.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;

                this._presenter.ShowKihonSetteiBoard((Page as B_IppanPage2).Paper, sourceElement, this);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    // Shift is detected with a bitmask test, so it counts even when other
                    // modifiers are held too.
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key handling as the 基本設定 handler, but Space opens the 月別 sliding board.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenTsukibetsuSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;

                this._presenter.ShowTsukibetsuSetteiSlidingBoard((Page as B_IppanPage2).Paper, sourceElement, this);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Focusing the clicked text block lets later keyboard input reach it.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBlock).Focus();

            FrameworkElement sourceElement = e.Source as FrameworkElement;
            // The element's Name selects which row and kind ToggleCircle changes.
            this.ToggleCircle(sourceElement.Name);
        }

        private void ToggleCircle_KeyDown(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                this.ToggleCircle(sourceElement.Name);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The control name picks the row index and kind. kenri1 gives row 0 権利金, and koushin2
        /// gives row 1 更新料. Any other name falls through to row 0 権利金. Clicking the kind that is
        /// already set clears it to null, and clicking the other kind replaces it. For example,
        /// with row 0 set to 権利金, koushin1 sets 更新料, while kenri1 clears it.
        /// </summary>
        private void ToggleCircle(string controlName)
        {
            // Before BindData has run there is no data to toggle.
            if (this.DataContext == null)
            {
                return;
            }

            int index = 0;
            青色申告決算書_一般用Page3地代家賃権利金または更新料種別 value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.権利金;
            switch (controlName)
            {
                case "kenri1":
                    index = 0;
                    break;
                case "kenri2":
                    index = 1;
                    break;
                case "koushin1":
                    index = 0;
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.更新料;
                    break;
                case "koushin2":
                    index = 1;
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.更新料;
                    break;
                default:
                    break;                    
            }

            // Assumes the object set as DataContext in BindData.
            var data = (青色申告決算書_一般用)this.DataContext;

            if (data.Page3[0].地代家賃[index].権利金または更新料.種別 == value)
            {
                data.Page3[0].地代家賃[index].権利金または更新料.種別 = null;
            }
            else
            {
                data.Page3[0].地代家賃[index].権利金または更新料.種別 = value;
            }
        }
    }
}
