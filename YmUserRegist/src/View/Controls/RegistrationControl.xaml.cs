/*
 * Stops text from being pasted into the ObtatoIDCheckText and PasswordCheck fields, so values
 * there have to be typed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// RegistrationControl.xaml の相互作用ロジック
    /// </summary>
    public partial class RegistrationControl : UserControl
    {
        public RegistrationControl()
        {
            InitializeComponent();

            DataObject.AddPastingHandler(this.ObtatoIDCheckText, PastingEventHandler);
            DataObject.AddPastingHandler(this.PasswordCheck, PastingEventHandler);
        }

        private void PastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            // Cancelling the command keeps the pasted text out of the field, and marking the event
            // handled stops other pasting handlers from acting on it.
            e.CancelCommand();
            e.Handled = true;
        }
    }
}
