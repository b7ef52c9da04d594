/*
 * Shows a modal progress window bound to one view model and owned by a native window given as a
 * handle. It passes the caller's ThreadAction to that view model, which the window then starts.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ShowWeb.View
{
    using System;
    using System.Windows.Interop;
    using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
    using Obtato.CommonApp.CCProxy.Communication.ShowWeb.ViewModel;

    public class ShowWebWithAuthViewManager : IShowWebWithAuthViewManager
    {
        private ShowWebWithAuthViewModel viewModel;

        public ShowWebWithAuthViewManager()
        {
            // One view model is created here and reused by every Show call, so its properties keep
            // their values between dialogs.
            this.viewModel = new ShowWebWithAuthViewModel();
        }

        public void Show(IntPtr handle)
        {
            // ThreadAction is copied over on each Show, so it must be set before Show is called.
            this.viewModel.ThreadAction = this.ThreadAction;

            var showWebDialog = new LoginProgress();
            showWebDialog.DataContext = this.viewModel;
            // Owner is set before ShowDialog because the view model reads its dispatcher once the
            // window has loaded.
            this.viewModel.Owner = showWebDialog;
            WindowInteropHelper helper = new WindowInteropHelper(showWebDialog);
            // The Win32 owner must be set before the dialog is shown; it keeps the dialog above
            // the window behind that handle.
            helper.Owner = handle;
            showWebDialog.ShowDialog();
        }

        public Action ThreadAction { get; set; }
    }
}
