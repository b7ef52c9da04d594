/*
 * Keeps an embedded web browser on the completion page and opens other links outside it. The
 * Navigating handler checks each target against the host of the view model's CompleteUri and a
 * fixed path prefix. Any navigation that fails either check is cancelled in the control and, if
 * ProcessStartLimitter allows it, started as a separate process. Navigation is also cancelled when
 * no UserRegistrationViewModel is the DataContext. The key handler swallows F5 so it never reaches
 * the browser.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Obtato.UserRegistration.Properties;
using Obtato.UserRegistration.ViewModel;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// CompleteControl.xaml の相互作用ロジック
    /// </summary>
    public partial class CompleteControl : UserControl
    {
        private static readonly string absolutePath = "/icare/regist/";

        public CompleteControl()
        {
            InitializeComponent();
        }

        private void webBrowser1_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            var viewMogel = DataContext as UserRegistrationViewModel;
            if (viewMogel == null)
            {
                e.Cancel = true;
                return;
            }

            var path = e.Uri.Segments.Count() >= 3 ? e.Uri.Segments[0] + e.Uri.Segments[1] + e.Uri.Segments[2] : null;

            if (new System.Uri(viewMogel.CompleteUri).DnsSafeHost != e.Uri.DnsSafeHost || absolutePath != path)
            {
                try
                {
                    var processInfo = new ProcessStartInfo(e.Uri.AbsoluteUri);
                    if (ProcessStartLimitter.Instance.CanStartProcess(processInfo))
                        using (Process.Start(processInfo))
                        { }
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.MSG504, "ユーザー登録", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                e.Cancel = true;
            }
        }

        private void webBrowser1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F5)
            {
                e.Handled = true;
            }
        }
    }
}
