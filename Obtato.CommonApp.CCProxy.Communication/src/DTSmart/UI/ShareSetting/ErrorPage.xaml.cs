/*
 * Shows the error message from the dialog's SettingViewModel, reports Error as its result and
 * shows the close button. On load it shows its display ID and focuses the owning SettingDialog's
 * cancel button.
 */
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class ErrorPage : BasePage
    {
        public ErrorPage(SettingViewModel parentVM)
        {
            InitializeComponent();
            // Copies the message into the vm instance that exists after InitializeComponent,
            // before vm is pointed at parentVM itself.
            vm.ErrorMessage = parentVM.ErrorMessage;
            vm = parentVM;
        }

        public override DataDef.ResultType ResultCode()
        {
            return DataDef.ResultType.Error;
        }

        public override bool IsCloseButton()
        {
            return true;
        }

        public override string DisplayID => "ID:SS00091";

        /// <summary>
        /// The owner cast assumes the page is hosted in a SettingDialog; any other window makes it
        /// throw.
        /// </summary>
        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
           ((SettingDialog)Window.GetWindow(this)).CancelBtn.Focus();
        }
    }
}
