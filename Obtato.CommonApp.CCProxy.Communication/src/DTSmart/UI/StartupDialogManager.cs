/*
 * Runs the startup sequence for the smart transaction import and then, when needed, a modal
 * startup dialog. InitViewModel shows a progress window while license authentication runs, then,
 * only if login initialization succeeds, a second progress window while user info loads, and
 * finishes initialization last in every case. Show runs that whole sequence first and skips the
 * startup dialog when the smart side is ready and this is not the first call. Each window is owned
 * by the given native parent handle.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// スマート取引取込起動ダイアログマネージャクラス
    /// </summary>
    public class StartupDialogManager
    {
        /// <summary>
        /// 起動中ダイアログのビューモデル
        /// </summary>
        private StartupProgressViewModel progressViewModel;

        /// <summary>
        /// 起動待機中ダイアログのビューモデル
        /// </summary>
        private StartupViewModel viewModel;

        /// <summary>
        /// ダイアログの結果(OK or CANCEL)
        /// </summary>
        public bool? DialogResult { get; protected set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StartupDialogManager()
        {
            this.progressViewModel = new StartupProgressViewModel();
            this.viewModel = new StartupViewModel();
        }

        /// <summary>
        /// メッセージの更新
        /// </summary>
        /// <param name="win">起動中ダイアログ</param>
        /// <param name="message">ダイアログに表示するメッセージ</param>
        private void SetMesssege(Window win, string message)
        {
            // Invoke runs the update synchronously on the window's dispatcher, so progress text
            // can be posted from a thread that does not own the window.
            win.Dispatcher.Invoke(new Action(() =>
            {
                if (this.progressViewModel != null)
                {
                    this.progressViewModel.ProgressMessage = message;
                }
            }));
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="handle">親ウィンドウのハンドル</param>
        private void InitViewModel(IntPtr handle)
        {
            LoginProgress progress = new LoginProgress();
            // Captures the local progress variable, so messages go to whichever window it holds
            // when the callback runs.
            Action<string> mesUpdate = x =>
            {
                this.SetMesssege(progress, x);
            };
            this.progressViewModel.ThreadAction = () =>
            {
                this.viewModel.InitializeLicenseAuth(handle, mesUpdate);
            };
            progress.DataContext = this.progressViewModel;
            WindowInteropHelper wndHelper = new WindowInteropHelper(progress);
            // Setting the native parent as owner keeps the progress window above that parent
            // window.
            wndHelper.Owner = handle;
            progress.ShowDialog();
            progress.DataContext = null;
            progress = null;

            if (this.viewModel.InitializeLogin(handle))
            {
                // A fresh view model gives the second progress window its own state instead of the
                // first stage's.
                this.progressViewModel = new StartupProgressViewModel();
                progress = new LoginProgress();
                this.progressViewModel.ThreadAction = () =>
                {
                    this.viewModel.InitializeUserInfo();
                };
                progress.DataContext = this.progressViewModel;
                WindowInteropHelper wndHelper2 = new WindowInteropHelper(progress);
                wndHelper2.Owner = handle;
                progress.ShowDialog();
                progress.DataContext = null;
                progress = null;
            }
            // Runs whether or not login initialization succeeded.
            this.viewModel.InitializeFinish();
        }

        /// <summary>
        /// 処理結果を返す
        /// </summary>
        /// <param name="handle">親ウィンドウのハンドル</param>
        /// <param name="isFirst">スマート取引取込処理直前の処理かどうか</param>
        /// <returns>ダイアログの結果(断られた時にはfalseを返す)</returns>
        public bool Show(IntPtr handle, bool isFirst)
        {
            this.InitViewModel(handle);

            // スマート側の準備が完了しており、初回でない場合は即座にtrueを返す
            if (this.viewModel.IsSmartReady && !isFirst)
            {
                return true;
            }

            StartupDialog dialog = new StartupDialog();
            dialog.DataContext = this.viewModel;
            WindowInteropHelper wndHelper = new WindowInteropHelper(dialog);
            wndHelper.Owner = handle;
            this.DialogResult = dialog.ShowDialog();
            dialog.DataContext = null;
            dialog = null;

            // Only an explicit false counts as declined: true, or null when the dialog closed
            // without a result, both return true.
            return (!this.DialogResult.HasValue || this.DialogResult.Value != false);
        }
    }
}
