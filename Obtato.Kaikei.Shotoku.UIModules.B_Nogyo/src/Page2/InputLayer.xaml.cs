/*
 * Supplies the input layer's code-behind for this page. BindData stores the presenter, makes its
 * data object the DataContext and fills four relationship combo boxes. Focus goes to the control
 * named first when the layer loads and each time it becomes visible. The canvas handlers open the
 * basic-settings board or the item-settings board on a left click or Space key. They pass the
 * owning page's Paper, the source element and this layer. Return moves focus forward and
 * Shift+Return moves it back. BindData and Page must both be set before any handler runs, as each
 * one dereferences them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /*****************************************/
        //[ Field ]

        private B_NogyoPage2Presenter _presenter;
        //@END_OF_FIELD@//

        //[ Property ]
        public IB_NogyoPage2 Page { get; set; }
        //@END_OF_PROPERTY@//

        /*****************************************/
        //[ Constructor ]
        public InputLayer()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Each time the layer turns visible, keyboard focus goes to first so typing starts in
            // that field.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue == true)
            {
                Keyboard.Focus(first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Covers the first load; the visibility check above covers later showings.
            this.first.Focus();
        }

        /// <summary>
        /// データをバインドします。
        /// </summary>
        /// <param name="presenter"></param>
        /// <remarks></remarks>
        public void BindData(B_NogyoPage2Presenter presenter)
        {
            _presenter = presenter;

            // XAML bindings on this layer resolve against the presenter's data object, not against
            // the page.
            this.DataContext = _presenter.BindData;

            // Each of the four combo boxes is filled from its own call to the same source method.
            事業専従者_続柄0.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            事業専従者_続柄1.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            事業専従者_続柄2.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
            事業専従者_続柄3.ItemsSource = 事業専従者Def.Get続柄ComboBoxItemSource();
        }

        /// <summary>
        /// マウスの左ボタンで設定ボードを開きます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            // e.Source is the element that raised the click and may differ from sender; if it is
            // not a FrameworkElement, null is passed on.
            var source = e.Source as FrameworkElement;

            // Page must be a B_NogyoPage2, since the cast result is dereferenced directly to get
            // Paper.
            _presenter.ShowKihonSetteiBoard((this.Page as B_NogyoPage2).Paper, source, this);
        }
        private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
        {
            var source = e.Source as FrameworkElement;

            // Same path as the basic-settings click, but opens the item-settings board.
            _presenter.ShowKamokuSetteiBoard((this.Page as B_NogyoPage2).Paper, source, this);
        }

        /// <summary>
        /// スペースキーで設定ボードを開き、リターンキーでフォーカスを移動します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // 「スペースキーが押された」ので開く
            if (ImeHelper.IsSpaceKey(e))
            {
                var source = e.Source as FrameworkElement;

                _presenter.ShowKihonSetteiBoard((this.Page as B_NogyoPage2).Paper, source, this);
                // Marked handled so the space does not also reach the focused control.
                e.Handled = true;
            }

            // 「リターンキーが押された」ので フォーカス移動する
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                var control = e.Source as FrameworkElement;
                if (control != null)
                {

                    // Shift held gives Previous, so Shift+Return steps back one field and plain
                    // Return steps forward.
                    FocusNavigationDirection fd = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    control.MoveFocus(new TraversalRequest(fd));
                    // Marked handled so the control does not process Return itself after focus has
                    // moved.
                    e.Handled = true;
                }
            }
        }
        private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
        {
            // 「スペースキーが押された」ので開く
            if (ImeHelper.IsSpaceKey(e))
            {
                var source = e.Source as FrameworkElement;

                // Same as the basic-settings key handler, but Space opens the item-settings board.
                _presenter.ShowKamokuSetteiBoard((this.Page as B_NogyoPage2).Paper, source, this);
                e.Handled = true;
            }

            // 「リターンキーが押された」ので フォーカス移動する
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                var control = e.Source as FrameworkElement;
                if (control != null)
                {

                    // Same focus rule as in the basic-settings key handler: Shift reverses the
                    // direction.
                    FocusNavigationDirection fd = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    control.MoveFocus(new TraversalRequest(fd));
                    e.Handled = true;
                }
            }
        }

        //@END_OF_IMPLEMENTS@//
    }
}
