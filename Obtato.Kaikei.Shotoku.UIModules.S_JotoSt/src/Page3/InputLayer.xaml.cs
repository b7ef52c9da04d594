/*
 * Handles user input on the third page of the form: it takes its data context from a presenter and
 * puts keyboard focus on the control named first when the layer loads or becomes visible. It also
 * turns clicks and the space key on circle marks into changes of the bound page data. Each group
 * of marks has a mouse handler and a key handler, and both pass the name of the event source to a
 * toggle method that maps that name to a field. In those key handlers, Enter moves focus to the
 * next control and Shift+Enter to the previous one. BindData must run before any mark is toggled,
 * because every toggle method returns early while DataContext is null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
    /// <summary>
    /// 入力画面
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Holds the presenter last given to BindData; in this file it is read only there, to fetch
        /// the object that becomes the DataContext.
        /// </summary>
        private TochiTatePage3PagePresenter _presenter;

        /// <summary>
        /// View
        /// </summary>
        public ITochiTatePage3View Page
        {
            get;
            set;
        }


        public InputLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データバインドを行います。
        /// </summary>
        public void BindData(TochiTatePage3PagePresenter presenter)
        {
            // Every toggle method below casts DataContext to 申告所BTochiTate, so the presenter's
            // BindData object must be of that type or the first toggle will throw an invalid cast.
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// Runs for every dependency property change on the control, but acts only when IsVisible
        /// turns true.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Visibility がTrue になった時にフォーカスを設定する
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(this.first);
            }
        }

        /// <summary>
        /// Loaded also puts focus on first, so the layer starts with focus there whether or not an
        /// IsVisible change is seen.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        /// <summary>
        /// The clicked Rectangle takes focus so that a later space key reaches the key handler for
        /// the same mark; the name of e.Source, not sender, picks the field to flip.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Juminzei(object sender, MouseButtonEventArgs e)
        {
            (sender as Rectangle).Focus();
            var source = e.Source as FrameworkElement;
            ToggleCircle_Juminzei(source.Name);
        }

        /// <summary>
        /// Space, as detected by ImeHelper.IsSpaceKey, toggles the mark named by e.Source. Enter or
        /// Return moves focus instead, backward when Shift is held; for example, Shift+Enter on a
        /// mark moves to the control before it in tab order.
        /// </summary>
        private void ToggleCircle_KeyDown_Juminzei(object sender, KeyEventArgs e)
        {
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                var source = e.Source as FrameworkElement;
                ToggleCircle_Juminzei(source.Name);
                e.Handled = true;
            }

            // Enter,Shift+Enter でメンバを移動する
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var result = e.Source as FrameworkElement;
                if (result != null)
                {
                    // Modifiers is a flag set, so masking with Shift and testing above zero still
                    // holds when Ctrl or Alt is also down.
                    FocusNavigationDirection direct = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    result.MoveFocus(new TraversalRequest(direct));
                    // Marking the event handled stops the Enter key from bubbling to other
                    // handlers after focus has moved.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Flips one Boolean of TochiTatePage3 chosen by controlName. For example, a click on the
        /// element named 木造 while 木造 is false sets it to true, and a second click sets it back. An
        /// unknown name changes no field but still reassigns the page at the end.
        /// </summary>
        private void ToggleCircle_Juminzei(string controlName)
        {
            if(this.DataContext == null)
            {
                return;
            }

            申告所BTochiTate myData = (申告所BTochiTate)this.DataContext;
            申告書BTochiTatePage3 data = new 申告書BTochiTatePage3();

            // data now refers to the same page object as myData.TochiTatePage3, so the flips below
            // act on that object and the final assignment hands it back to the same property.
            data = myData.TochiTatePage3;

            switch (controlName)
            {
                case "木造":
                    if (myData.TochiTatePage3.木造) myData.TochiTatePage3.木造 = false;
                    else myData.TochiTatePage3.木造 = true;
                    break;
                case "木骨モルタル":
                    if (myData.TochiTatePage3.木骨モルタル) myData.TochiTatePage3.木骨モルタル = false;
                    else myData.TochiTatePage3.木骨モルタル = true;
                    break;
                case "鉄骨鉄筋":
                    if (myData.TochiTatePage3.鉄骨鉄筋) myData.TochiTatePage3.鉄骨鉄筋 = false;
                    else myData.TochiTatePage3.鉄骨鉄筋 = true;
                    break;
                case "金属造":
                    if (myData.TochiTatePage3.金属造) myData.TochiTatePage3.金属造 = false;
                    else myData.TochiTatePage3.金属造 = true;
                    break;
                case "その他":
                    if (myData.TochiTatePage3.その他) myData.TochiTatePage3.その他 = false;
                    else myData.TochiTatePage3.その他 = true;
                    break;
                // Unlike the five cases above, the control name 標準 differs from its field name; it
                // maps to 償却費相当額の計算_建物の購入建築価額_標準.
                case "標準":
                    if (myData.TochiTatePage3.償却費相当額の計算_建物の購入建築価額_標準) myData.TochiTatePage3.償却費相当額の計算_建物の購入建築価額_標準 = false;
                    else myData.TochiTatePage3.償却費相当額の計算_建物の購入建築価額_標準 = true;
                    break;

            }

            // データを再設定してバインドしなおす。
            myData.TochiTatePage3 = data;
        }

        /// <summary>
        /// Follows the Juminzei mouse handler, but also returns when e.Source is not a
        /// FrameworkElement and marks the click handled so that it does not bubble further.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Shoseki(object sender, MouseButtonEventArgs e)
        {
            var text = sender as TextBlock;
            if (sender == null) { return; }
            text.Focus();
            var source = e.Source as FrameworkElement;
            if (source == null) { return; }
            ToggleCircle_Shoseki(source.Name);
            e.Handled = true;
        }

        /// <summary>
        /// Key handling matches ToggleCircle_KeyDown_Juminzei, with the space key routed to
        /// ToggleCircle_Shoseki.
        /// </summary>
        private void ToggleCircle_KeyDown_Shoseki(object sender, KeyEventArgs e)
        {
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                var source = e.Source as FrameworkElement;
                ToggleCircle_Shoseki(source.Name);
                e.Handled = true;
            }

            // Enter,Shift+Enter でメンバを移動する
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var result = e.Source as FrameworkElement;
                if (result != null)
                {
                    FocusNavigationDirection direct = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    result.MoveFocus(new TraversalRequest(direct));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets the law type of one row of 譲渡所得金額の計算等 from the control name, as a radio choice that
        /// can be cleared. Picking 所法 on a row that holds 措法 replaces it, while picking the value
        /// the row already holds sets the row to 指定なし.
        /// </summary>
        private void ToggleCircle_Shoseki(string controlName)
        {
            if (this.DataContext == null)
            {
                return;
            }

            // id and the 指定なし default are always replaced by a matching case before use.
            Int32 id = 0;
            var shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.指定なし;
            // The trailing _1 to _3 of the control name is the row and maps to index 0 to 2. For
            // example, "譲渡所得金額の計算_特例適用条文_措法_2" gives id 1 with 措法. The list must hold at least
            // three entries.
            switch (controlName)
            {
                case "譲渡所得金額の計算_特例適用条文_所法_1":
                    id = 0;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_所法_2":
                    id = 1;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_所法_3":
                    id = 2;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法;
                    break;

                //----------------------------------------------------------------------
                case "譲渡所得金額の計算_特例適用条文_措法_1":
                    id = 0;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.措法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_措法_2":
                    id = 1;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.措法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_措法_3":
                    id = 2;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.措法;
                    break;
                //----------------------------------------------------------------------

                case "譲渡所得金額の計算_特例適用条文_震法_1":
                    id = 0;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.震法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_震法_2":
                    id = 1;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.震法;
                    break;

                case "譲渡所得金額の計算_特例適用条文_震法_3":
                    id = 2;
                    shotokuHouKubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.震法;
                    break;
                // Names outside the nine cases return before the data is touched.
                default: return;
            }

            申告所BTochiTate tatem = (申告所BTochiTate)this.DataContext;
            var vm = tatem.TochiTatePage3;

            // Only the row at id is read or written; the other rows keep their values.
            if (vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_所措法区分 != shotokuHouKubun)
            {
                vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_所措法区分 = shotokuHouKubun;
            }
            else
            {
                //既に同じ値がセットされている場合はクリアする
                vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_所措法区分 = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.指定なし;
            }
        }

        /// <summary>
        /// Same click flow as ToggleCircle_MouseLeftButtonDown_Shoseki, routed to
        /// ToggleCircle_Kubun.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Kubun(object sender, MouseButtonEventArgs e)
        {
            var text = sender as TextBlock;
            if (sender == null) { return; }
            text.Focus();
            var source = e.Source as FrameworkElement;
            if (source == null) { return; }
            ToggleCircle_Kubun(source.Name);
            e.Handled = true;
        }

        /// <summary>
        /// Key handling matches the other two key handlers, with the space key routed to
        /// ToggleCircle_Kubun.
        /// </summary>
        private void ToggleCircle_KeyDown_Kubun(object sender, KeyEventArgs e)
        {
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                var source = e.Source as FrameworkElement;
                ToggleCircle_Kubun(source.Name);
                e.Handled = true;
            }

            // Enter,Shift+Enter でメンバを移動する
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var result = e.Source as FrameworkElement;
                if (result != null)
                {
                    FocusNavigationDirection direct = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    result.MoveFocus(new TraversalRequest(direct));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets short or long term for one row of 譲渡所得金額の計算等, following the same replace-or-clear
        /// pattern as ToggleCircle_Shoseki.
        /// </summary>
        private void ToggleCircle_Kubun(string controlName)
        {
            if (this.DataContext == null)
            {
                return;
            }

            Int32 id = 0;
            var ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし;

            // The trailing digit of the name gives the row, with 1 to 3 mapping to index 0 to 2;
            // for example, 譲渡所得金額の計算_長期_3 gives id 2 with 長期. Unknown names return before the data
            // is touched.
            switch (controlName)
            {
                case "譲渡所得金額の計算_短期_1":
                    {
                        id = 0;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.短期;
                    } break;

                case "譲渡所得金額の計算_短期_2":
                    {
                        id = 1;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.短期;
                    } break;

                case "譲渡所得金額の計算_短期_3":
                    {
                        id = 2;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.短期;
                    } break;

                //----------------------------------------------------------------------

                case "譲渡所得金額の計算_長期_1":
                    {
                        id = 0;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.長期;
                    } break;

                case "譲渡所得金額の計算_長期_2":
                    {
                        id = 1;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.長期;
                    } break;

                case "譲渡所得金額の計算_長期_3":
                    {
                        id = 2;
                        ban_Ki_Kubun = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.長期;
                    } break;
                //----------------------------------------------------------------------

                default: return;
            }

            申告所BTochiTate tatem = (申告所BTochiTate)this.DataContext;
            var vm = tatem.TochiTatePage3;

            // As with the law marks, short and long term exclude each other within a row. Clicking
            // the mark that is already set returns the row to 指定なし.
            if (vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_長期短期区分 != ban_Ki_Kubun)
            {
                vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_長期短期区分 = ban_Ki_Kubun;
            }
            else
            {
                //既に同じ値がセットされている場合はクリアする
                vm.譲渡所得金額の計算等[id].譲渡所得金額の計算_長期短期区分 = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし;
            }
        }

        /// <summary>
        /// Both SelectionChanged handlers have empty bodies, so a selection change does nothing in
        /// this class.
        /// </summary>
        private void CustomComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void CustomComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

    }
}
