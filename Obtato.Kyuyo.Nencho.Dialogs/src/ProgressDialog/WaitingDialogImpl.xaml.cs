/*
 * Provides the waiting window, which cannot be closed with Alt+F4: once loaded, it hooks its Win32
 * message procedure and marks that key combination handled. When it closes, it switches the
 * owner's Topmost on and off to bring the owner forward.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog
{
    public partial class WaitingDialogImpl : System.Windows.Window
    {
        private const Int32 WM_SYSKEYDOWN = 0x104;
        private const Int32 VK_F4 = 0x73;
        private static readonly log4net.ILog log = Logger.Instance;

        public WaitingDialogImpl()
        {
            InitializeComponent();
            this.Loaded += WaitingDialogImpl_Loaded;
        }

        /// <summary>
        /// The hook needs the window handle, which the constructor does not have yet, so the hook
        /// is added on Loaded.
        /// </summary>
        void WaitingDialogImpl_Loaded(object sender, RoutedEventArgs e)
        {
            //Windowが公開しているHandleプロパティとクラス　
            var helper = new WindowInteropHelper(this);

            HwndSource source = HwndSource.FromHwnd(helper.Handle);

            source.AddHook(new HwndSourceHook(WndProc));
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //alt + F4を無視する。
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                handled = true;
            }

            return IntPtr.Zero;
        }

        protected override void OnInitialized(EventArgs e)
        {
            Topmost = true;
            // Setting Topmost to true and then false brings the window forward without leaving it
            // always on top.
            Topmost = false;
            base.OnInitialized(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            //メインウィンドウの方に切り替える。
            if (Owner != null)
            {
                Topmost = false;
                try
                {
                    Owner.Topmost = true;
                    Owner.Topmost = false;
                }
                catch (InvalidOperationException ex)
                {
                    // An InvalidOperationException here is only logged, so closing still
                    // completes.
                    log.Debug(ex.Message);
                }
            }

            base.OnClosed(e);
        }
    }
}
