/*
 * Explains why smart sharing cannot be set up yet, chosen by the view model's ReadyStatus, and
 * reports Abort with the close button shown. The status picks the display ID, the one explanation
 * panel made visible, and where focus lands. For a login or access-right problem, one shared
 * button is shown with a status-specific label and command. Every other status focuses the owning
 * SettingDialog's cancel button. Several statuses share a panel and ID, and unlisted statuses fall
 * back to the customer-number case.
 */
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class NotShareReadyPage : BasePage
    {
        public NotShareReadyPage(SettingViewModel parentVM)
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
            return true;
        }

        /// <summary>
        /// Statuses that share a panel also share an ID, e.g. ProductRegister and BnsDataInfo both
        /// give SS00003.
        /// </summary>
        public override string DisplayID
        {
            get
            {
                switch ((base.DataContext as SettingViewModel).ReadyStatus)
                {
                    case SettingViewModel.SmartSettingReadyStatus.LicenseAuth:
                    case SettingViewModel.SmartSettingReadyStatus.CustomerNumber:
                        return "ID:SS00001";
                    case SettingViewModel.SmartSettingReadyStatus.ObtatoIDLogin:
                        return "ID:SS00002";
                    case SettingViewModel.SmartSettingReadyStatus.ProductRegister:
                    case SettingViewModel.SmartSettingReadyStatus.BnsDataInfo:
                        return "ID:SS00003";
                    case SettingViewModel.SmartSettingReadyStatus.OfficeName:
                        return "ID:SS00004";
                    case SettingViewModel.SmartSettingReadyStatus.AccessRight:
                        return "ID:SS00005";
                    case SettingViewModel.SmartSettingReadyStatus.NotPartner:
                        return "ID:SS00006";
                    case SettingViewModel.SmartSettingReadyStatus.WaitingPartner:
                        return "ID:SS00007";
                    case SettingViewModel.SmartSettingReadyStatus.AccessRightDelete:
                        return "ID:SS00008";
                    // An unlisted status gets SS00001, the same ID as LicenseAuth and
                    // CustomerNumber, which matches the panel chosen by the default case in
                    // Page_Loaded.
                    default:
                        return "ID:SS00001";
                }
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
            // All panels start collapsed so that only the one chosen below is visible.
            CustomerNumber.Visibility = Visibility.Collapsed;
            ObtatoIDLogin.Visibility = Visibility.Collapsed;
            BusinessGroupInfo.Visibility = Visibility.Collapsed;
            OfficeName.Visibility = Visibility.Collapsed;
            AccessRight.Visibility = Visibility.Collapsed;
            NotPartner.Visibility = Visibility.Collapsed;
            WaitingPartner.Visibility = Visibility.Collapsed;
            AccessRightDelete.Visibility = Visibility.Collapsed;
            // Only ObtatoIDLogin and AccessRight show this button. Every other status leaves it
            // hidden.
            MyportalButton.Visibility = Visibility.Collapsed;

            var settingViewModel = this.DataContext as SettingViewModel;
            // The cast assumes the page is hosted in a SettingDialog; another owner throws.
            var owner = (SettingDialog)Window.GetWindow(this);
            // The "!" only silences nullable warnings, so a DataContext that is not a
            // SettingViewModel still throws here.
            switch (settingViewModel!.ReadyStatus)
            {
                case SettingViewModel.SmartSettingReadyStatus.LicenseAuth:
                case SettingViewModel.SmartSettingReadyStatus.CustomerNumber:
                    CustomerNumber.Visibility = Visibility.Visible;
                    // Statuses without an action button move focus to the dialog's cancel button.
                    owner!.CancelBtn!.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.ObtatoIDLogin:
                    ObtatoIDLogin.Visibility = Visibility.Visible;
                    MyportalButton.Visibility = Visibility.Visible;
                    MyportalButton.Content = "ログイン画面を開く";
                    // The same button is reused by two statuses, so its label and command are set
                    // on each load instead of in markup.
                    MyportalButton.Command = settingViewModel.OpenDtLoginFromNotReadyCommand;
                    MyportalButton.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.ProductRegister:
                case SettingViewModel.SmartSettingReadyStatus.BnsDataInfo:
                    BusinessGroupInfo.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.OfficeName:
                    OfficeName.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.AccessRight:
                    AccessRight.Visibility = Visibility.Visible;
                    MyportalButton.Visibility = Visibility.Visible;
                    MyportalButton.Content = "マイポータル（Web）を開く";
                    // For AccessRight the button runs the web-page command instead of the login
                    // command used for ObtatoIDLogin.
                    MyportalButton.Command = settingViewModel.ShowWebPageMSG001Command;
                    MyportalButton.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.NotPartner:
                    NotPartner.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.WaitingPartner:
                    WaitingPartner.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
                case SettingViewModel.SmartSettingReadyStatus.AccessRightDelete:
                    AccessRightDelete.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
                // Matches the SS00001 fallback in DisplayID.
                default:
                    CustomerNumber.Visibility = Visibility.Visible;
                    owner!.CancelBtn!.Focus();
                    break;
            }
        }
    }
}
