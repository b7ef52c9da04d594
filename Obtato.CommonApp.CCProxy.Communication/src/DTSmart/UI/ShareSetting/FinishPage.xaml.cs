/*
 * Shows the final page after a share-setting action and reports Success, with the close button
 * shown. The view model's ExecAction chooses both the display ID and the single message text made
 * visible. NewSetting and both ChangeSetting variants share one ID and text, and any unlisted
 * action falls back to that same pair. On load, focus goes to the owning SettingDialog's cancel
 * button.
 */
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class FinishPage : BasePage
    {
        public FinishPage(SettingViewModel parentVM)
        {
            InitializeComponent();
            base.DataContext = parentVM;
        }

        public override DataDef.ResultType ResultCode()
        {
            return DataDef.ResultType.Success;
        }

        public override bool IsCloseButton()
        {
            return true;
        }

        /// <summary>
        /// Maps the executed action to a screen ID, e.g. Release gives SS00023 and Delete gives
        /// SS00024.
        /// </summary>
        public override string DisplayID
        {
            get
            {
                // DataContext is read through "as", so a context that is not a SettingViewModel
                // throws here rather than falling to the default case.
                switch ((base.DataContext as SettingViewModel).ExecAction)
                {
                    case SettingViewModel.ExecActionList.NewSetting:
                    case SettingViewModel.ExecActionList.ChangeSetting:
                    case SettingViewModel.ExecActionList.ChangeSetting_Release:
                        return "ID:SS00022";
                    case SettingViewModel.ExecActionList.Release:
                        return "ID:SS00023";
                    case SettingViewModel.ExecActionList.Delete:
                        return "ID:SS00024";
                    case SettingViewModel.ExecActionList.ChangeDSGuid:
                        return "ID:SS00025";
                    default:
                        return "ID:SS00022";
                }
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
            // Every message is collapsed first so that exactly one text is visible after the
            // switch, whichever action is set.
            ShareText.Visibility = Visibility.Collapsed;
            ReleaseText.Visibility = Visibility.Collapsed;
            DeleteText.Visibility = Visibility.Collapsed;
            ChangeDSGuidText.Visibility = Visibility.Collapsed;
            // Keep these cases in step with the DisplayID switch above, so the shown text matches
            // the shown ID.
            switch ((base.DataContext as SettingViewModel).ExecAction)
            {
                case SettingViewModel.ExecActionList.NewSetting:
                case SettingViewModel.ExecActionList.ChangeSetting:
                case SettingViewModel.ExecActionList.ChangeSetting_Release:
                    ShareText.Visibility = Visibility.Visible;
                    break;
                case SettingViewModel.ExecActionList.Release:
                    ReleaseText.Visibility = Visibility.Visible;
                    break;
                case SettingViewModel.ExecActionList.Delete:
                    DeleteText.Visibility = Visibility.Visible;
                    break;
                case SettingViewModel.ExecActionList.ChangeDSGuid:
                    ChangeDSGuidText.Visibility = Visibility.Visible;
                    break;
                // Unlisted actions show the share text, matching the default ID SS00022.
                default:
                    ShareText.Visibility = Visibility.Visible;
                    break;
            }
           ((SettingDialog)Window.GetWindow(this)).CancelBtn.Focus();
        }
    }
}
