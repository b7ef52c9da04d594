/*
 * Shows the login progress dialog as a modal window around a view model built from the
 * authorization code info, and exposes that view model's outcome. Result, IsLoggedIn and
 * InnerException are filled in while the dialog runs, so they are read after Show has returned.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// ログイン処理中プログレスダイアログの管理クラス
    /// </summary>
    public class ProgressDialogManager : IProgressDialogManager
    {
        /// <summary>
        /// ビューモデル
        /// </summary>
        private ProgressDialogViewModel viewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="authCodeInfo">認可コード情報</param>
        public ProgressDialogManager(AuthCodeInfo authCodeInfo)
        {
            viewModel = new ProgressDialogViewModel(authCodeInfo);
        }

        /// <summary>
        /// プログレスダイアログを表示します。
        /// </summary>
        /// <param name="handle">親ハンドル</param>
        public void Show(IntPtr handle)
        {
            var dialog = new LoginProgress();
            dialog.DataContext = viewModel;

            // With no owner handle the dialog is centred on the screen.
            if (handle == IntPtr.Zero)
            {
                dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            var helper = new WindowInteropHelper(dialog);
            helper.Owner = handle;
            // Before ShowDialog the dialog has no native window yet, so this Handle is
            // IntPtr.Zero; LoginProgress replaces Parent with the real handle on Loaded.
            viewModel.Parent = helper.Handle;

            dialog.ShowDialog();
            // ShowDialog blocks until the window closes; the DataContext is then released while
            // the same view model keeps the results read below.
            dialog.DataContext = null;
        }

        /// <summary>
        /// ログイン結果
        /// </summary>
        public bool Result => viewModel.Result;

        /// <summary>
        /// ログイン済みかどうか
        /// </summary>
        public bool IsLoggedIn => viewModel.IsLoggedIn;

        /// <summary>
        /// 内部で発生した例外
        /// </summary>
        public Exception InnerException => viewModel.InnerException;
    }
}
