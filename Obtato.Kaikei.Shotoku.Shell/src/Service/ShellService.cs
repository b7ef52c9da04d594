/*
 * WCF service, one instance for all clients, through which a parent process drives the main shell
 * window. Until ShellView is set, calls go to a BeforeShellBootImpl that defers them; setting
 * ShellView swaps _impl for the implementation returned by TakeOver and subscribes to the view's
 * events. Those events are forwarded to the parent in two ways: closing and the GenkaShokyaku list
 * screen go through the client callback channel, while e-Tax and operation-log requests become
 * window messages posted to the handle given in SetParent. The callback channel comes from the
 * OperationContext captured in SetParent and ShowOrActivate, and ForceClose clears it.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Main;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog;

namespace Obtato.Kaikei.Shotoku.Main.Service
{
    /// <summary>
    /// UseSynchronizationContext = false makes WCF run these calls on its own threads instead of
    /// posting them to the UI thread's synchronization context.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.Single,
        UseSynchronizationContext = false,
        IncludeExceptionDetailInFaults = true)]
    class ShellService : IShellService
    {
        #region メンバ変数

        static readonly log4net.ILog log = Logger.Logger.GetLogger();
        IShellServiceImpl _impl;
        /// <summary>
        /// Set once closing has been agreed or forced; after that, CanClose answers true without
        /// asking _impl.
        /// </summary>
        bool _closeReserved;
        /// <summary>
        /// Context of the latest SetParent or ShowOrActivate call, used to reach the client
        /// callback channel. It is null before those calls and after ForceClose, and while it is
        /// null every event forwarder below does nothing.
        /// </summary>
        OperationContext _ctx;
        #endregion

        #region ctor

        public ShellService()
            : this(typeof(SetupProgressDialog))
        {
        }

        /// <summary>
        /// Parent window handle from SetParent. While it is zero, the GenkaShokyaku, e-Tax and
        /// operation-log forwarders do nothing.
        /// </summary>
        IntPtr hwndParent = IntPtr.Zero;
        public ShellService(Type progdlgType)
        {

            // The service starts in the deferring boot phase.
            _impl = new BeforeShellBootImpl(progdlgType);

        }


        #endregion

        #region プロパティ

        public IShellView ShellView
        {
            set
            {
                log.Info("called");
                // TakeOver runs the reload and replays any deferred call synchronously, inside
                // this setter, before any view event is wired.
                _impl = _impl.TakeOver(value);

                // 内部UIからのクローズ通知
                value.Window.Closed += NotifyShellClosed;

                // 原価償却明細表面を開くモーダル
                value.NotifyGenkaShokyakuListScreen += OnNotifyGenkaShokyakuListScreen;
                // e-Tax入力開始ダイアログ
                value.NotifyETaxKakidashiDialog += OnNotifyETaxKakidashiDialog;

                // e-TaxMConE起動ダイアログ
                value.NotifyETaxModuleStartDialog += OnNotifyETaxModuleStartDialog;

                // リクエストされた操作ログを記録する
                value.NotifyOperationLog += WriteOperationLog;

                // help機能登録
                HelpManager.Instance.SetEventHandler(ShowHelpByUrl);
                // Both handlers are registered with HelpManager: one takes URL requests (string
                // argument), the other numeric IDs (uint argument).
                HelpManager.Instance.SetEventHandler(ShowHelpById);
            }
        }

        private void OnNotifyGenkaShokyakuListScreen(object sender, EventArgs e)
        {
            log.Debug("enter");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                if ((cbc != null) && (hwndParent != IntPtr.Zero))
                {
                    // The parent window is brought to the foreground before the callback is made.
                    Win32.SetForegroundWindowWrapper(hwndParent);
                    log.InfoFormat("calling {0}.OnNotifyGenkaShokyakuListScreen", cbc);
                    cbc.OnNotifyGenkaShokyakuListScreen();
                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        private void OnNotifyETaxKakidashiDialog(object sender, NotifyETaxEventArgs e)
        {
            NotifyETaxFunction(sender, e, WM_ETAX_KAKIDASHI);
        }

        private void OnNotifyETaxModuleStartDialog(object sender, NotifyETaxEventArgs e)
        {
            NotifyETaxFunction(sender, e, WM_ETAX_MODULE_START);
        }

        private void NotifyETaxFunction(
            object sender,
            NotifyETaxEventArgs e,
            int msg)
        {
            log.Debug("enter ");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                if ((cbc != null) && (hwndParent != IntPtr.Zero))
                {
                    log.InfoFormat("calling {0}.NotifyETaxFunction", cbc);

                    // If the parent already has a modal dialog open, nothing is posted. The
                    // failure is written into the event args, so whoever raised the event sees
                    // IsFailed and ModalDialogIsOpen once the handler returns.
                    if (Win32.IsModalDialogOpened(hwndParent))
                    {
                        e.IsFailed = true;
                        e.FailureReson = ETaxFailureReason.ModalDialogIsOpen;
                        return;
                    }

                    Win32.SetForegroundWindowWrapper(hwndParent);
                    // PostMessage queues the request and returns at once. wParam and lParam are
                    // both zero, so the message number alone selects the e-Tax action.
                    Win32.PostMessage(hwndParent, msg, 0, IntPtr.Zero);
                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        /// <summary>
        /// WM_APP is 0x8000, the start of the Windows range for application-defined messages; for
        /// example, WM_ETAX_KAKIDASHI is 32768 + 4 = 32772.
        /// </summary>
        private const int WM_APP = 32768;
        /// <summary>
        /// メインシェルに操作ログ書込み通知送信
        /// </summary>
        private const int WM_WRITE_OPELOG = WM_APP + 2;
        private const int WM_COPYDATA = 74;

        /// <summary>
        /// e-Tax起動要求メッセージ
        /// </summary>
        private const int WM_ETAX_KAKIDASHI = WM_APP + 4;

        /// <summary>
        /// e-TaxMConE起動ダイアログを開く
        /// </summary>
        private const int WM_ETAX_MODULE_START = WM_APP + 5;   // e-TaxMConE起動ダイアログを開く

        /// <summary>
        /// 拡張LPARAM情報
        /// </summary>
        private const uint LPARAM_FROM_SHIKOKU = 1;

        private void WriteOperationLog(
            object sender,
            NotifyOperationLogEventArg e)
        {
            log.Debug("enter");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                if ((cbc != null) && (hwndParent != IntPtr.Zero))
                {
                    // The log type travels in wParam and the log Id in lParam, both as plain
                    // integers.
                    Win32.PostMessage(hwndParent, WM_WRITE_OPELOG, (uint)e.Type, (IntPtr)e.Id);
                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        /// <summary>
        /// メインシェルが閉じた際の通知
        /// </summary>
        private void NotifyShellClosed(object sender, EventArgs args)
        {
            log.Debug("enter");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                // Unlike the other forwarders, the close notice needs no parent handle and uses
                // only the callback channel.
                if (cbc != null)
                {
                    log.InfoFormat("calling {0}.OnClosed", cbc);
                    cbc.OnClosed();
                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        /// <summary>
        /// ヘルプ表示(URL)
        /// </summary> 
        private void ShowHelpByUrl(object sender, NotifyHelpEventArgs<string> e)
        {
            log.Debug("enter");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                if (cbc != null)
                {
                    using (HelpModel model = new HelpModel())
                    {
                        // The owner window comes from _impl, so before handover it is a zero
                        // handle; the HelpModel is disposed right after the request.
                        model.ShowHelpByUrl(_impl.GetWnd(), e.Arg);
                    }


                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        /// <summary>
        /// ヘルプ表示(ID)
        /// </summary>
        private void ShowHelpById(object sender, NotifyHelpEventArgs<uint> e)
        {
            log.Debug("enter");
            if (this._ctx != null)
            {
                var cbc = this._ctx.GetCallbackChannel<IShellServiceCallback>();
                if (cbc != null)
                {
                    using (HelpModel model = new HelpModel())
                    {
                        model.ShowHelpById(_impl.GetWnd(), e.Arg);
                    }
                }
                else
                {
                    log.Debug("cbc is null");
                }
            }
            log.Debug("exit");
        }

        #endregion

        #region メソッド

        public void SetParent(IntPtr hwndParent)
        {
            try
            {
                log.InfoFormat("enter hwndParent={0}", hwndParent);
                // Both SetParent and ShowOrActivate refresh _ctx, so callbacks go to the session
                // of whichever of those calls came last.
                _ctx = OperationContext.Current;
                _impl.SetParent(hwndParent);
                // The handle is stored here after forwarding, for use by the window-message
                // forwarders.
                this.hwndParent = hwndParent;
            }
            finally
            {
                log.Info("exit");
            }
        }

        public void ShowOrActivate(BOOT_MODULE bootVisual)
        {
            try
            {
                log.InfoFormat("enter bootVisual={0}", bootVisual);
                _ctx = OperationContext.Current;
                _impl.ShowOrActivate(_ctx, bootVisual);
            }
            finally
            {
                log.Info("exit");
            }
        }

        public bool CanClose(bool supressQuery)
        {
            try
            {
                log.InfoFormat("enter supressQuery={0}", supressQuery);

                // Once a close has been agreed, later queries return true without asking _impl
                // again.
                if (_closeReserved)
                {
                    return true;
                }

                var result = _impl.CanClose(supressQuery);
                if (result)
                {
                    // Only a positive answer is remembered; after a refusal, the next call asks
                    // _impl again.
                    _closeReserved = true;
                }

                return result;
            }
            finally
            {
                log.Info("exit");
            }
        }

        public void ForceClose()
        {
            try
            {
                log.Info("enter");
                // _ctx is cleared first, so event forwarders, including the Closed notification,
                // stop calling back into the session that this terminating operation ends.
                _ctx = null;
                _closeReserved = true;
                _impl.ForceClose();
            }
            finally
            {
                log.Info("exit");
            }

        }

        public ShellState GetState()
        {
            log.Debug("enter");
            // Before ShellView is set, this is always Booting.
            var state = _impl.State;
            log.DebugFormat("exit : state = {0}", state);
            return state;
        }

        public void Reload()
        {
            log.Debug("enter");

            // マイナンバークリア
            _impl.SetMyNumberClear();
            _impl.Reload();

            log.Debug("exit");
        }

        public bool IsReloading()
        {
            log.Debug("enter");
            var isReloading = _impl.IsReloading();

            log.Debug("exit");
            return isReloading;
        }

        public bool IsPreLoadCompleted()
        {
            log.Debug("enter");
            var isPreLoadCompleted = _impl.IsPreLoadCompleted();
            log.Debug("exit");
            return isPreLoadCompleted;
        }

        public void SetShellEnabled(bool isEnabled)
        {
            log.Debug("enter");
            _impl.SetShellEnabled(isEnabled);
            log.Debug("exit");
        }
        #endregion
    }
}
