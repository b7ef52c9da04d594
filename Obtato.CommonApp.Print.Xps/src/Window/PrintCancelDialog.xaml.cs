/*
 * Shows a modal-style print progress window with two message lines and a cancel button, and lets
 * another thread update or close it through the UI dispatcher. Status updates only set a flag. A
 * 300 ms DispatcherTimer, started on Loaded and stopped on Closed, notices the flag and pumps
 * pending dispatcher work at ContextIdle priority so that the new text gets drawn. On load the
 * window greys out the system-menu Close item and hooks its message loop to swallow Alt+F4. That
 * leaves the cancel button or ForceClose as the ways to close it. Cancel either raises
 * OnCancelClickHandler or closes the window directly.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Interop;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// PrintCancelDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintCancelDialog : System.Windows.Window
    {
        public PrintCancelDialog()
        {
            InitializeComponent();

            this.Title = "印刷";
            if (Owner == null)
            {
                // When there is no usable WPF main window, including when the main window is
                // itself a dialog of this type, the owner is set to the process's main window
                // handle through Win32 interop, so the dialog still centres on something.
                if (System.Windows.Application.Current == null || System.Windows.Application.Current.MainWindow == null ||
                    System.Windows.Application.Current.MainWindow is PrintCancelDialog)
                {
                    new WindowInteropHelper(this).Owner = Process.GetCurrentProcess().MainWindowHandle;
                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    Owner = System.Windows.Application.Current.MainWindow;
                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
            }

            _dispatcherTimer = new DispatcherTimer();
            this._dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            // The tick runs on the UI thread. Clearing the flag after pumping means that one round
            // of DoEvents serves every UpdateStatus call made since the previous tick.
            this._dispatcherTimer.Tick += (obj, evt) =>
            {
                if (this._doEventsExecutionFlag)
                {
                    StaticVisualUtil.DoEvents(DispatcherPriority.ContextIdle);
                    this._doEventsExecutionFlag = false;
                }
            };
        }

        /// <summary>
        /// キャンセルボタン押下時のイベント
        /// </summary>
        public event Action OnCancelClickHandler;

        /// <summary>
        /// 処理結果
        /// </summary>
        public bool? Result { get; set; }

        /// <summary>
        /// This() runs first, so the owner and timer setup happen before the title and first
        /// message line are replaced.
        /// </summary>
        public PrintCancelDialog(string title, string target) : this()
        {
            this.Title = title;
            this.MessagLine1.Content = target;
        }

        /// <summary>
        /// UIスレッドのディスパッチ
        /// </summary>
        /// <param name="act"></param>
        protected void InvokeMethod(Action act)
        {
            // Dispatcher.Invoke is synchronous, so the calling thread waits for act to finish.
            // Exceptions thrown by act, or by Invoke itself, are logged and swallowed rather than
            // returned to the caller.
            try
            {
                this.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        act();
                    }
                    catch (Exception e)
                    {
                        Logger.Error("", e);
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Error("", e);
            }
        }

        protected virtual void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // A subscribed handler takes over cancellation entirely, and the dialog does not close
            // itself; closing is then up to the handler, for example through ForceClose.
            if (this.OnCancelClickHandler != null)
            {
                this.OnCancelClickHandler();
            }
            else
            {
                this.Close();
            }
        }

        private DispatcherTimer _dispatcherTimer;
        private bool _doEventsExecutionFlag;
        /// <summary>
        /// Only marks the view dirty; the actual refresh waits for the next timer tick.
        /// </summary>
        protected void InvalidateStatusView()
        {
            _doEventsExecutionFlag = true;
        }

        /// <summary>
        /// 状況の更新
        /// </summary>
        /// <param name="state1"></param>
        /// <param name="state2"></param>
        public void UpdateStatus(string state1, string state2)
        {
            // A null argument leaves that message line unchanged, and the refresh is requested
            // only if at least one line changed.
            if (state1 != null)
            {
                InvokeMethod(() =>
                {
                    this.MessagLine1.Content = state1;
                });
            }
            if (state2 != null)
            {
                InvokeMethod(() =>
                {
                    this.MessagLine2.Content = state2;
                });
            }
            if (state1 != null || state2 != null)
            {
                InvalidateStatusView();
            }
        }

        /// <summary>
        /// 窓の強制終了
        /// </summary>
        public void ForceClose()
        {
            // A Result set earlier is kept, and false only marks a close that nothing else
            // reported.
            if (Result == null)
                Result = false;
            InvokeMethod(() =>
            {
                this.Close();
            });
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These steps need the native window handle, which exists by the time Loaded fires
            // rather than in the constructor.
            DisableCloseButton();
            _dispatcherTimer.IsEnabled = true;
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(WndProc));
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            _dispatcherTimer.IsEnabled = false;
        }

        private void DisableCloseButton()
        {
            // Get window sys menu handle
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // Passing false returns the window's own system menu; a zero handle means there is no
            // menu, and the step is skipped.
            IntPtr hmenu = GetSystemMenu(hwnd, false);
            if (hmenu != IntPtr.Zero)
            {
                // gray-out the close menu item
                EnableMenuItem(hmenu, SC_CLOSE, MF_GRAYED);
            }
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Marking WM_SYSKEYDOWN with F4 as handled stops the default Alt+F4 close; every other
            // message passes through untouched.
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
                handled = true;
            return IntPtr.Zero;
        }

        #region "winapi"
        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint MF_GRAYED = 0x00000001;
        private const uint SC_CLOSE = 0xF060;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int VK_F4 = 0x0073;

        [DllImport("User32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
        #endregion
    }
}
