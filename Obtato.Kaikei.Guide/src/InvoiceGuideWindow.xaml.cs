/*
 * Code-behind of the guide dialog. Dragging the header moves the window, and a button or a
 * left-clicked label closes it. Link handlers open help URLs taken from resources. The window is
 * its own DataContext, so XAML bindings see NeverAgain, which the caller reads back after
 * ShowDialog returns.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.CommonApp.CCProxy;

namespace Obtato.Kaikei.Guide
{
    /// <summary>
    /// InvoiceGuideWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class InvoiceGuideWindow : Window
    {
        static private log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

        public InvoiceGuideWindow()
        {
            this.InitializeComponent();
            // Lets the user move the window by pressing the left button on the header and
            // dragging.
            header.MouseLeftButtonDown += (s, e) => DragMove();
            this.DataContext = this;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Label_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                this.Close();
            }
        }

        public bool NeverAgain { get; set; }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts keyboard focus on the first focusable control, so keyboard navigation works
            // without clicking first.
            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }

        private void OnOpenInvoiceDescription(object sender, RoutedEventArgs e)
        {
            OpenURL(Obtato.Kaikei.Guide.Properties.Resources.InvoiceDescriptionURL);
        }

        private void OnOpenSmartShohyoKanriDescription(object sender, RoutedEventArgs e)
        {
            OpenURL(Obtato.Kaikei.Guide.Properties.Resources.SmartShohyoKanriDescriptionURL);
        }

        private void OnOpenKazeiDescription(object sender, RoutedEventArgs e)
        {
            OpenURL(Obtato.Kaikei.Guide.Properties.Resources.KazeiDescriptionURL);
        }

        private void OnShogakuTokureiDescription(object sender, RoutedEventArgs e)
        {
            OpenURL(Obtato.Kaikei.Guide.Properties.Resources.ShogakuTokureiDescriptionURL);
        }

        /// <summary>
        /// Opens a help URL through the proxy helpers, passing this window's handle. The proxy
        /// setup runs again on every call. Any exception is only logged, so a failing link leaves
        /// the dialog open and unchanged.
        /// </summary>
        private void OpenURL(string url)
        {
            try
            {
                var helper = new System.Windows.Interop.WindowInteropHelper(this);

                var hWnd = helper.Handle;

                CCProxySetup ccSetup = new CCProxySetup();
                ccSetup.Setup();

                var helpProxy = new ShowWebHelpByUrl();

                helpProxy.Execute(hWnd, url);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }
    }
}
