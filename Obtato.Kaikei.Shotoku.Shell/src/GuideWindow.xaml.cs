/*
 * A movable guide window, bound to itself, that closes on its button and opens hyperlink targets
 * outside the app.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.Main
{
    /// <summary>
    /// GuideWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class GuideWindow : Window
    {
        public GuideWindow()
        {
            InitializeComponent();
            // Pressing the left button on the header starts a drag of the whole window.
            header.MouseLeftButtonDown +=
                (s, e) =>
                { this.DragMove(); };
            // Lets the XAML bindings reach this window's own properties, such as NeverAgain.
            this.DataContext = this;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public bool NeverAgain { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, focus moves to the first focusable element, so the keyboard works without a
            // click.
            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            string uriToLaunch
                = (sender as System.Windows.Documents.Hyperlink).NavigateUri.OriginalString;
            // Any failure to launch the link is swallowed, so the window stays open and unchanged.
            try
            {
                System.Diagnostics.Process.Start(
                    new System.Diagnostics.ProcessStartInfo(uriToLaunch));
            }
            catch { }
        }
    }
}
