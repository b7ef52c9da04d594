/*
 * Keeps at most one progress dialog open per manager: ShowProgressDialog creates it and centres it
 * on the owner or the screen, the setters forward text to it, and CloseProgressDialog or Dispose
 * closes it. The setters need an open dialog, so they belong between ShowProgressDialog and the
 * close. Showing also resets the disposed flag and hands MessageUtil a close callback, so one
 * manager can be shown and closed repeatedly, and other code can close the dialog through the same
 * Dispose path.
 */
using System;
using System.Threading;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.Controls
{
    public class PCdeskProgressDialogManager : IDisposable
    {
        private static readonly log4net.ILog _log = Obtato.Kyuyo.Common.Logger.Instance;

        /// <summary>
        /// Null means no dialog is open; ShowProgressDialog only creates one when this is null, and
        /// Dispose only closes when it is not.
        /// </summary>
        private PCdeskProgressDialog _wDialog = null;

        /// <summary>
        /// Remembered so that CloseImpl can re-enable the owner after the dialog closes.
        /// </summary>
        private Window _owner;

        private IUnityContainer _unityContainer;

        #region constructor/destructor

        public PCdeskProgressDialogManager(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Passes false, so finalization resets IsDataReading and the flag but never touches the
        /// window.
        /// </summary>
        ~PCdeskProgressDialogManager()
        {
            this.Dispose(false);
        }

        #endregion

        #region dispose

        private bool _isDisposed = false;

        private void Dispose(bool disposing)
        {
            _log.DebugFormat("dispose");
            _unityContainer.Resolve<PCdeskDialogPresenter>().IsDataReading = false; // キャンセルボタンを利用可能にする

            if (!_isDisposed)
            {
                _isDisposed = true;

                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }

                // The finalizer thread does not own the window, so only an explicit Dispose closes it.
                if (disposing && _wDialog != null)
                {
                    this.CloseImpl();
                }
            }
        }

        #endregion

        private void ShowImpl(WindowStartupLocation location)
        {
            // PCdeskProgressDialogウィンドウを生成してオープンする。
            this._wDialog = (PCdeskProgressDialog)Activator.CreateInstance(typeof(PCdeskProgressDialog));

            this._wDialog.Owner = this._owner;
            this._wDialog.WindowStartupLocation = location;
            // The dialog starts topmost, and its OnClosed clears the flag again.
            this._wDialog.Topmost = true;
            Thread.Sleep(new TimeSpan(0, 0, 0, 0, 200));
            this._wDialog.Show();
            this._wDialog.Activate();
        }

        /// <summary>
        /// Expects an open dialog; Dispose checks _wDialog before it calls here.
        /// </summary>
        public void CloseImpl()
        {
            // PCdeskProgressDialogウィンドウをクローズする。
            this._wDialog.Close();
            this._wDialog = null;

            if (this._owner != null)
            {
                // Invoke runs the re-enable synchronously on the application's UI thread.
                Application.Current.Dispatcher.Invoke(new Action(() => { this._owner.IsEnabled = true; }));
            }

            _log.Debug("window closed");
        }

        public void ShowProgressDialog(Window owner)
        {
            _log.DebugFormat("ShowProgressDialog");
            // A call made while a dialog is already open is ignored and keeps the first owner.
            if (this._wDialog == null)
            {
                this._owner = owner;
                _isDisposed = false;

                WindowStartupLocation location;
                if (owner != null)
                {
                    location = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    location = WindowStartupLocation.CenterScreen;
                }

                this.ShowImpl(location);

                // Closing through this callback goes through Dispose, so IsDataReading is reset as
                // well.
                MessageUtil.WaitingDialogCloseAction = () =>
                {
                    this.CloseProgressDialog();
                };
            }
        }

        public void SetTitle(string title)
        {
            this._wDialog.SetTitle(title);
        }

        public void SetBaseMessage(string message)
        {
            this._wDialog.SetBaseMessage(message);
        }

        public void SetProgressMessage(string message)
        {
            this._wDialog.SetProgressMessage(message);
        }

        public void SetIsVisibleText(bool isVisible)
        {

            this._wDialog.SetIsVisibleText(isVisible);
        }

        public void SetWarningLabel(string message)
        {
            this._wDialog.SetWarningLabel(message);
        }

        public void CloseProgressDialog()
        {
            // Closing is the same as Dispose, so after this, Close and Dispose calls only reset
            // IsDataReading until the next ShowProgressDialog.
            this.Dispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
