/*
 * Stands in for the shell service while no shell view exists yet. Calls that need the view are not
 * run; instead, each stores a lambda in _startupAction, and ShowOrActivate also opens a progress
 * dialog. Once a view is available, TakeOver builds an AfterShellBootImpl, reloads it, passes on
 * the saved parent handle, replays the stored call, closes the progress dialog and returns the new
 * implementation for the caller to use from then on.
 */
using System;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Utility;
using Obtato.Kaikei.Shotoku.Library.Utility.Print;
using Obtato.Kaikei.Shotoku.Main;
using Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Main.Service
{
    class BeforeShellBootImpl : IShellServiceImpl
    {
        static readonly log4net.ILog log = Logger.Logger.GetLogger();
        private readonly Type _progdlgType;
        private IProgressDialog _progdlg;
        /// <summary>
        /// Holds only one deferred call. ShowOrActivate, ForceClose, Reload, SetShellEnabled and
        /// SetMyNumberClear each replace it, so only the latest is replayed; for example,
        /// ShowOrActivate followed by ForceClose replays just ForceClose.
        /// </summary>
        private Action<IShellServiceImpl> _startupAction; // 起動時のアクション
        private bool _isReloading;
        private bool _isPreloadCompleted;

        private IntPtr _hwndParent = IntPtr.Zero;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="progdlgType">使用するプログレスダイアログの型。</param>
        public BeforeShellBootImpl(Type progdlgType)
        {
            _progdlgType = progdlgType;
        }


        /// <summary>
        /// The dialog is created lazily from the type given to the constructor, which must
        /// implement IProgressDialog and have a public parameterless constructor. Repeated calls
        /// reuse the dialog that is already open.
        /// </summary>
        private void ShowProgress()
        {
            if (_progdlg == null)
            {
                _progdlg = (IProgressDialog)Activator.CreateInstance(_progdlgType);
                _progdlg.Show();
            }
        }

        /// <summary>
        /// Clearing the field lets a later ShowProgress open a fresh dialog.
        /// </summary>
        private void HideProgress()
        {
            if (_progdlg != null)
            {
                _progdlg.Close();
                _progdlg = null;
            }
        }


        public void SetParent(IntPtr hwndParent)
        {
            log.DebugFormat("called: hwndParent={0}", hwndParent);
            _hwndParent = hwndParent;
        }

        public void ShowOrActivate(OperationContext ctx, BOOT_MODULE bootVisual)
        {
            log.Debug("called");
            ShowProgress();
            // ctx is captured in the lambda, so the replay passes the OperationContext of the
            // original call.
            _startupAction = impl => impl.ShowOrActivate(ctx, bootVisual);
        }

        /// <summary>
        /// Closing is always allowed during boot; supressQuery is not used.
        /// </summary>
        public bool CanClose(bool supressQuery)
        {
            log.Debug("called");

            // 許可
            return true;
        }

        public void ForceClose()
        {
            log.Debug("called");

            _startupAction = impl => impl.ForceClose();
        }

        public IShellServiceImpl TakeOver(IShellView shellView)
        {
            log.Debug("called");

            var impl = new AfterShellBootImpl(shellView);

            // _isReloading is true only while the reload runs, so IsReloading answers true for
            // calls that arrive during it. The finally block clears it even if Reload throws, and
            // in that case _isPreloadCompleted stays false.
            _isReloading = true;
            try
            {
                impl.Reload();
                impl.SetPreLoadCompleted();
                _isPreloadCompleted = true;
            }
            finally
            {
                _isReloading = false;
            }

            // A zero handle means SetParent was never called, so SetParent is not forwarded.
            if (_hwndParent != IntPtr.Zero)
            {
                impl.SetParent(_hwndParent);
            }

            // The deferred call is replayed after the reload and SetParent, so it runs against a
            // loaded implementation that already knows its parent window.
            if (_startupAction != null)
            {
                _startupAction(impl);
            }

            HideProgress();

            return impl;
        }

        public ShellState State
        {
            get
            {
                // This phase always reports Booting; any later state comes from the implementation
                // returned by TakeOver.
                return ShellState.Booting;
            }
        }

        public void Reload()
        {
            log.Debug("called");
            _startupAction = impl => impl.Reload();
        }

        public bool IsReloading()
        {
            log.Debug("called");
            return _isReloading;
        }

        public bool IsPreLoadCompleted()
        {
            log.Debug("called");
            return _isPreloadCompleted;
        }

        /// <summary>
        /// Nothing to do here, because TakeOver records preload completion itself.
        /// </summary>
        public void SetPreLoadCompleted()
        {
        }

        public void SetShellEnabled(bool isEnabled)
        {
            // リロードされるので、　外部からの有効化　にかぎらず全ての状態を有効化してしまっても問題がない
            _startupAction = impl => impl.SetShellEnabled(isEnabled);
        }

        public void SetMyNumberClear()
        {
            _startupAction = impl => impl.SetMyNumberClear();
        }

        /// <summary>
        /// No window exists before handover, so help requests made in this phase receive a zero
        /// handle.
        /// </summary>
        public IntPtr GetWnd()
        {
            return IntPtr.Zero;
        }
    }
}
