/*
 * Shows one shared waiting window on its own STA thread and closes it when the last live
 * WaitingDialog is disposed. A static counter numbers the instances, and only the instance created
 * when none were live displays the window. Each instance's first Dispose decrements the count.
 * When the count reaches zero and a window exists, the disposing thread sets _waitHandleClose and
 * then blocks on _waitHandleCloseCallback until the window thread has closed the window.
 */
using System;
using System.Threading;
using System.Windows;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog
{
    public class WaitingDialog : IDisposable
    {
        private static readonly log4net.ILog _log = Logger.Instance;
        private static int _instanceCount = 0;
        private static WaitingDialogImpl _wDialog;
        private readonly int _objectId;
        private bool _isDisposed = false;
        private static AutoResetEvent _waitHandleClose = new AutoResetEvent(false);
        private static AutoResetEvent _waitHandleCloseCallback = new AutoResetEvent(false);

        public WaitingDialog()
        {
            // Example: with no live instances, the first new instance gets id 1 and the next gets
            // id 2; only id 1 shows the window.
            _objectId = Interlocked.Increment(ref _instanceCount);
        }

        ~WaitingDialog()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            _log.DebugFormat("_instanceCount={0}, _objectId={1}", _instanceCount, _objectId);

            if (!_isDisposed)
            {
                Interlocked.Decrement(ref _instanceCount);
                _isDisposed = true;

                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }

                // Example: A (id 1) shows the window and B (id 2) is created. Disposing A leaves
                // the count at 1 and returns here. Disposing B brings the count to 0 and closes
                // the window.
                if (_instanceCount != 0)
                {
                    return;
                }

                if (_wDialog == null)
                {
                    return;
                }
                
                _waitHandleClose.Set();
                // Blocks the caller until the window thread has run CloseImpl, so the window is
                // gone when Dispose returns.
                _waitHandleCloseCallback.WaitOne();
            }
        }

        private void ShowImpl(AutoResetEvent waithandle, WindowStartupLocation location)
        {
            _wDialog = new WaitingDialogImpl();
            // Signalled before Show, so ShowProgressDialog resumes as soon as the window object
            // exists.
            waithandle.Set();

            _wDialog.WindowStartupLocation = location;
            _wDialog.Topmost = true;
            Thread.Sleep(new TimeSpan(0, 0, 0, 0, 200));
            _wDialog.Show();
            _wDialog.Activate();
        }

        private void CloseImpl()
        {
            _wDialog.Close();
            _wDialog = null;
            _log.Debug("window closed");
        }

        /// <summary>
        /// ダイアログの表示
        /// </summary>
        public void ShowProgressDialog(Window owner = null)
        {
            _log.DebugFormat("_instanceCount={0}, _objectId={1}", _instanceCount, _objectId);
            if (_objectId != 1)
            {
                return;
            }

            if (_wDialog != null)
            {
                return;
            }
            var waitHandleDialog = new AutoResetEvent(false);

            var t = new Thread(
                () =>
                {
                    _log.Debug("thread start");
                    var location = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
                    ShowImpl(waitHandleDialog, location);

                    // The predicate stays true until Dispose sets _waitHandleClose, and each check
                    // waits at most one millisecond.
                    LocalMessageLoop.DoEvents(() => _waitHandleClose.WaitOne(new TimeSpan(0, 0, 0, 0, 1)) == false);

                    CloseImpl();
                    _waitHandleCloseCallback.Set();
                    _log.Debug("thread exit");
                });

            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            waitHandleDialog.WaitOne();

            // Stores a delegate that disposes this instance.
            MessageUtil.WaitingDialogCloseAction = () => { this.CloseProgressDialog(); };
        }

        /// <summary>
        /// ProgressDialogを破棄する
        /// </summary>
        public void CloseProgressDialog()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
