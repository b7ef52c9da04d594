using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog
{
    /// <summary>
    /// プログレス表示用ダイアログ. The wait window runs on its own STA thread, so it keeps moving
    /// while the caller's thread builds the pages; Close or Dispose ends the window and the thread.
    /// </summary>
    public class ProgressDialog : IProgressDialog
    {
        private IWindow _impl;

        /// <summary>
        /// 呼び出し元ウィンドウ
        /// </summary>
        public Window Owner { get; set; }

        /// <summary>
        /// ダイアログを表示します。
        /// </summary>
        public void Show()
        {
            if (_impl != null) return;

            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var impl = new ProgressDialogImpl();
                impl.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                impl.Topmost = true;
                impl.Show();
                _impl = impl;
                shown.Set();
                Dispatcher.Run();
            })
            {
                IsBackground = true,
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            var impl = _impl;
            _impl = null;
            if (impl != null)
            {
                impl.Dispatcher.Invoke(new Action(() =>
                {
                    impl.Close();
                    impl.Dispatcher.InvokeShutdown();
                }));
            }
        }
    }
}
