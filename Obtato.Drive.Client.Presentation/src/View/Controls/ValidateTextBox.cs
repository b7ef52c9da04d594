/*
 * TextBox that runs LostFocusCommand, passing its current Text, each time it raises LostFocus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    public class ValidateTextBox : TextBox
    {
        public ValidateTextBox()
        {
            this.LostFocus += ValidateLostFocusTextBox_LostFocus;
        }

        private void ValidateLostFocusTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // When no command is set, nothing runs.
            LostFocusCommand?.Execute(this.Text);
        }

        public ICommand LostFocusCommand
        {
            get { return (ICommand)this.GetValue(LostFocusCommandProperty); }
            set { this.SetValue(LostFocusCommandProperty, value); }
        }

        public static readonly DependencyProperty LostFocusCommandProperty =
            DependencyProperty.Register("LostFocusCommand", typeof(ICommand), typeof(ValidateTextBox));
    }
}
