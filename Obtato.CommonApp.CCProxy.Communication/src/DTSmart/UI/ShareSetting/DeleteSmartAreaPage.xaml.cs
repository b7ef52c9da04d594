/*
 * Shows the confirmation page for deleting a smart area, bound to the shared SettingViewModel
 * passed in by the dialog. The page reports Abort as its result and hides the close button. On
 * load it shows its display ID and puts focus on the delete button.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class DeleteSmartAreaPage : BasePage
    {
        public DeleteSmartAreaPage(SettingViewModel parentVM)
        {
            InitializeComponent();
            base.DataContext = parentVM;
        }

        public override DataDef.ResultType ResultCode()
        {
            return DataDef.ResultType.Abort;
        }

        public override bool IsCloseButton()
        {
            return false;
        }

        public override string DisplayID => "ID:SS00031";

        private void DeleteAreaButton_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled on its first click and nothing in this class enables it
            // again, so it stays disabled for the rest of this page's life.
            this.DeleteAreaButton.IsEnabled = false;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
            this.DeleteAreaButton.Focus();
        }
    }
}
