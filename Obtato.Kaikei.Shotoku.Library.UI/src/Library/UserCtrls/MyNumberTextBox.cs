using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// The text box of the individual number (my number). Value follows the typed text and the
    /// text follows Value; Value binds two-way by default.
    /// </summary>
    public class MyNumberTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(string), typeof(MyNumberTextBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// The number as typed.
        /// </summary>
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (MyNumberTextBox)d;
            var text = (string)e.NewValue ?? string.Empty;
            if (box.Text != text)
            {
                box.Text = text;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (Value != Text)
            {
                Value = Text;
            }
        }
    }
}
