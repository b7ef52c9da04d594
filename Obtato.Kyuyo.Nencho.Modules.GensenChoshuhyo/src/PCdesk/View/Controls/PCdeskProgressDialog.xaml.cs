/*
 * Shows a progress window whose text is bound to a PCdeskProgressViewModel created in the
 * constructor. Each public setter changes one view-model property and then pumps the dispatcher,
 * so the change is drawn even while the caller keeps the UI thread busy. A window-procedure hook,
 * attached on Loaded, swallows Alt+F4, and closing briefly raises the owner so it comes back to
 * the front.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for PCdeskProgressDialog.xaml
    /// </summary>
    public partial class PCdeskProgressDialog : Window
    {
        /// <summary>
        /// Alt+F4 arrives as a system key-down message whose wParam is the F4 virtual-key code, and
        /// WndProc matches both constants.
        /// </summary>
        private const int WM_SYSKEYDOWN = 0x104;

        private const int VK_F4 = 0x73;

        private static readonly log4net.ILog log = Obtato.Kyuyo.Common.Logger.Instance;

        /// <summary>
        /// Initializes a new instance of the PCdeskProgressDialog class.
        /// </summary>
        public PCdeskProgressDialog()
        {
            InitializeComponent();
            // The window has no native handle until it is shown, so the hook is attached on
            // Loaded.
            this.Loaded += new RoutedEventHandler(this.PCdeskProgressDialog_Loaded);

            // Every setter casts DataContext back to this type, so it must stay a
            // PCdeskProgressViewModel or the setters fail with a null reference.
            this.DataContext = new PCdeskProgressViewModel();
        }

        private void PCdeskProgressDialog_Loaded(object sender, RoutedEventArgs e)
        {
            HwndSource hwndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            hwndSource.AddHook(WndProc);
        }

        protected override void OnInitialized(EventArgs e)
        {
            // Switching Topmost on and then off raises the window once without pinning it above
            // other windows.
            Topmost = true;
            Topmost = false;
            base.OnInitialized(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (this.Owner != null)
            {
                // Dropping this window's Topmost and toggling the owner's brings the owner back to
                // the front; a failure there is only logged, so closing still completes.
                Topmost = false;
                try
                {
                    this.Owner.Topmost = true;
                    this.Owner.Topmost = false;
                }
                catch (InvalidOperationException ex)
                {
                    log.Debug(ex.Message);
                }
            }

            base.OnClosed(e);
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only Alt+F4 is marked handled, which keeps default processing from closing the
            // dialog; other messages pass through.
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                handled = true;
            }

            return IntPtr.Zero;
        }

        public void SetTitle(string title)
        {
            PCdeskProgressViewModel viewModel = this.DataContext as PCdeskProgressViewModel;
            viewModel.Title = title;
            this.DataContext = viewModel;
            DoEvents();
        }

        public void SetBaseMessage(string message)
        {
            PCdeskProgressViewModel viewModel = this.DataContext as PCdeskProgressViewModel;
            viewModel.Message1 = message;
            this.DataContext = viewModel;
            DoEvents();
        }

        public void SetProgressMessage(string message)
        {
            PCdeskProgressViewModel viewModel = this.DataContext as PCdeskProgressViewModel;
            viewModel.Message2 = message;
            this.DataContext = viewModel;
            DoEvents();
        }

        public void SetIsVisibleText(bool isVisible)
        {
            PCdeskProgressViewModel viewModel = this.DataContext as PCdeskProgressViewModel;
            viewModel.IsVisibleText = isVisible;
            this.DataContext = viewModel;
            DoEvents();
        }

        public void SetWarningLabel(string message)
        {
            PCdeskProgressViewModel viewModel = this.DataContext as PCdeskProgressViewModel;
            viewModel.WarningLabel = message;
            this.DataContext = viewModel;
            DoEvents();
        }

        /// <summary>
        /// processes incoming Windows messages
        /// </summary>
        protected void DoEvents()
        {
            // A Background-priority callback ends the nested loop that PushFrame starts, and
            // Background ranks below render and input, so work already queued at those priorities
            // runs first and the window repaints. This must run on the dialog's UI thread because
            // both calls use the current thread's dispatcher.
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback = new DispatcherOperationCallback(obj => { ((DispatcherFrame)obj).Continue = false; return null; });
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
