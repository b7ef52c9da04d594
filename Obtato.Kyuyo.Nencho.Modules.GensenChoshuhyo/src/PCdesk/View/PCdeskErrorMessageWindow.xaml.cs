/*
 * A window that shows one error message, optionally followed by a list of further messages, each
 * placed in its own TextBlock.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View
{
    public partial class PCdeskErrorMessageWindow : Window
    {
        public PCdeskErrorMessageWindow(string errorMessage)
        {
            InitializeComponent();

            // A null message is shown as empty text.
            this._errorMessage.Text = errorMessage ?? string.Empty;
        }

        public void SetErrors(List<string> messages)
        {
            this._erroeMessagePanel.Children.Clear();
            // Replaces any earlier list and keeps the order of messages, which must not be null.
            messages.ForEach(message =>
            {
                this._erroeMessagePanel.Children.Add(new TextBlock() { Text = message });
            });
        }

        public void CloseWindow()
        {
            this.Close();
        }
    }
}
