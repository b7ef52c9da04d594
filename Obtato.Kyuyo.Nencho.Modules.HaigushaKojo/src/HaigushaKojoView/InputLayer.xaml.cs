/*
 * Code-behind for the input layer bound to the HaigushaKojoShinkokusho model, plus a multi-value
 * converter that decides check box visibility. BindData must run before the layer takes input,
 * because the focus, LostFocus and click handlers all read _viewModel. Income NumBoxes write
 * through their bindings. When one loses focus, its handler compares the typed amount with the
 * value stored in the employee's container data. If the amount changed, the handler resets the
 * derived income and its manual flag, then asks the model to UpdateContainer. A rectangle opens
 * Presenter.ShowFuyoInputDialog from mouse or Space, and turns Enter into Tab-like focus movement.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;

using Obtato.CommonApp.WPF.Control.Misc;// NumBox

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using MsgBox = Obtato.Kyuyo.Nencho.BizService.Utils.MessageBox;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set only by BindData. The focus, LostFocus and click handlers dereference it, so
        /// BindData must be called before the control receives input.
        /// </summary>
        HaigushaViewModel _viewModel;
        #region NumberBoxFocused

        /// <summary>
        /// Both accessors read and write IsHaigushaNumberBoxFocusedProperty, whose default is
        /// false. ShotokuInput_GotFocus sets it on the NumBox that gains focus, and
        /// ShotokuInput_LostFocus1 clears it on the NumBox that loses focus.
        /// </summary>
        public static bool GetIsNumberBoxFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsHaigushaNumberBoxFocusedProperty);
        }
       
        public static void SetIsNumberBoxFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsHaigushaNumberBoxFocusedProperty, value);
        }
       
        // Using a DependencyProperty as the backing store for IsNumberBoxFocused.  This enables animation, styling, binding, etc...
        public static DependencyProperty IsHaigushaNumberBoxFocusedProperty =
            DependencyProperty.RegisterAttached("IsHaigushaNumberBoxFocused", typeof(bool), typeof(InputLayer), new PropertyMetadata(false));

        /// <summary>
        /// Must be assigned by the owner before the rectangle is clicked or keyed, because both
        /// rectangle handlers call ShowFuyoInputDialog on it.
        /// </summary>
        public HaigushaKojoPresenter Presenter { get; set; }
        #endregion
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the view model's HaigushaKojoShinkokusho the DataContext, so bindings in this
        /// layer resolve against that model rather than against the view model itself.
        /// </summary>
        public void BindData(HaigushaViewModel viewModel)
        {
            _viewModel = viewModel;

            // The DataContext switch happens inside the scope of a DummyFocusManager created for
            // this control, which is disposed as soon as the assignment finishes.
            using (new DummyFocusManager(this))
            {
                this.DataContext = _viewModel.HaigushaKojoShinkokusho;
            }
        }


        #region イベント処理
        #region ShowFuyoInputDialog
        private void Rectangle_MouseLeftButtonDown_OpenDialog(object sender, MouseButtonEventArgs e)
        {
            Presenter.ShowFuyoInputDialog();
        }

        /// <summary>
        /// This is a tunnelling Preview event, so setting Handled keeps the key from reaching later
        /// KeyDown handlers. Space opens the dialog. Enter moves focus like Tab: Shift+Enter goes
        /// to the previous element and plain Enter goes to the next.
        /// </summary>
        private void Rectangle_PreviewKeyDown_OpenDialog(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                Presenter.ShowFuyoInputDialog();
                e.Handled = true;
            }
            if (e.Key == Key.Enter
            || e.Key == Key.Return)
            {
                // Focus moves only when the event source is a FrameworkElement; otherwise Enter is
                // left unhandled.
                var el = e.Source as FrameworkElement;
                if (el != null)
                {   //shift enter
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    el.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
       }
        #endregion

        /// <summary>
        /// Lets the model decide whether anything changed before it refreshes its container. The
        /// per-field handlers below instead call UpdateContainer directly.
        /// </summary>
        private void ShotokuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            _viewModel.HaigushaKojoShinkokusho.UpdateContainerIfValueChanged();
        }

        /// <summary>
        /// Resets the derived 退職所得 when the 収入 amount differs from the value last stored in the
        /// container data. Example: stored 500000 and typed 600000 sets 退職所得 to 0, clears 退職所得手入力区分
        /// and updates the container, while typed 500000 does nothing. An empty box always triggers
        /// the reset, even when the stored value is also empty, because of the !v.HasValue test.
        /// </summary>
        private void YourTaishokuShunyuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = YourTaishokuShunyuInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得_収入;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.退職所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.退職所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        /// <summary>
        /// Follows the same rule as YourTaishokuShunyuInput_LostFocus but compares the 経費 amount.
        /// Both handlers clear the same 退職所得 pair, so changing either the revenue or the expense
        /// discards it.
        /// </summary>
        private void YourTaishokuKeihiInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = YourTaishokuKeihiInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.退職所得_経費;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.退職所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.退職所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        /// <summary>
        /// Applies the same reset to その他所得 and its manual flag when the その他所得_収入 amount changes or
        /// is cleared.
        /// </summary>
        private void YourOtherShunyuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = YourOtherShunyuInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得_収入;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.その他所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.その他所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        /// <summary>
        /// Resets その他所得 when the その他所得_経費 amount changes or is cleared, the counterpart of
        /// YourOtherShunyuInput_LostFocus.
        /// </summary>
        private void YourOtherKeihiInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = YourOtherKeihiInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.あなた_所得入力.その他所得_経費;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.その他所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.あなた_所得入力.その他所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        /// <summary>
        /// The four Mate handlers mirror the four Your handlers, but they compare against and reset
        /// 配偶者_所得入力 instead of あなた_所得入力.
        /// </summary>
        private void MateTaishokuShunyuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = MateTaishokuShunyuInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得_収入;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.退職所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.退職所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        private void MateTaishokuKeihiInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = MateTaishokuKeihiInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.退職所得_経費;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.退職所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.退職所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        private void MateOtherShunyuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = MateOtherShunyuInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得_収入;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.その他所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.その他所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        private void MateOtherKeihiInput_LostFocus(object sender, RoutedEventArgs e)
        {
            var v = MateOtherKeihiInput.Value;
            var org = _viewModel.EmployeeModel.HaigushaKojoShinkokushoContainerData.input.配偶者_所得入力.その他所得_経費;
            if (v != org || !v.HasValue)
            {
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.その他所得 = 0;
                _viewModel.HaigushaKojoShinkokusho.配偶者控除.inputData.配偶者_所得入力.その他所得手入力区分 = false;
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }

        /// <summary>
        /// e.Source is the element where focus actually landed, so one handler on a container can
        /// flag whichever NumBox inside it received focus. Other sources are ignored.
        /// </summary>
        private void ShotokuInput_GotFocus(object sender, RoutedEventArgs e)
        {
            if (e.Source == null)
                return;
            if (e.Source is NumBox)
            {
                SetIsNumberBoxFocused(e.Source as DependencyObject, true);
            }
        }

        /// <summary>
        /// Clears the flag on the NumBox that lost focus and refreshes the container whether or not
        /// the value changed. Sources that are not NumBoxes do neither.
        /// </summary>
        private void ShotokuInput_LostFocus1(object sender, RoutedEventArgs e)
        {
            if (e.Source == null)
                return;
            if (e.Source is NumBox)
            {
                SetIsNumberBoxFocused(e.Source as DependencyObject, false);
                _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
            }
        }
 
        /// <summary>
        /// Every check box click pushes the current model state into the container at once, without
        /// waiting for focus loss.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.HaigushaKojoShinkokusho.UpdateContainer();
        }


        #endregion

        /// <summary>
        /// Passes the clicked element's Name, so each circle button is identified by the name it
        /// carries in the markup.
        /// </summary>
        private void CircleButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.ToggleCircleButton((sender as FrameworkElement).Name);
        }
      
    }

    /// <summary>
    /// Returns Visible when either of the first two bound booleans is true, and otherwise Hidden,
    /// which keeps the check box's layout space.
    /// </summary>
    public class CheckBoxVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any failure here yields Hidden rather than an exception. Examples are a cast of
            // DependencyProperty.UnsetValue before a binding resolves, a null, or fewer than two
            // values.
            try
            {
                return ((bool)values[0] || (bool)values[1]) ? Visibility.Visible : Visibility.Hidden;
            }
            catch
            { 
            }
            return Visibility.Hidden;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
           throw null;
        }
    }
    
}
