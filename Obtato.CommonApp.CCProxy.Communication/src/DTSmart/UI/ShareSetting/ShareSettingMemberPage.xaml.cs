/*
 * Member share-setting page bound to the parent SettingViewModel. Its ExecAction selects both the
 * display ID and which text and button are shown on load. Focus goes to whichever button is made
 * visible. The page reports Abort and keeps the dialog's cancel label.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    /// <summary>
    ///ShareSettingMember.xaml の相互作用ロジック
    /// </summary>
    public partial class ShareSettingMemberPage : BasePage
    {
        public ShareSettingMemberPage(SettingViewModel parentVM)
        {
            InitializeComponent();
            this.DataContext = parentVM;
        }

        public override ResultType ResultCode()
        {
            return ResultType.Abort;
        }

        public override bool IsCloseButton()
        {
            return false;
        }

        /// <summary>
        /// 表示ID
        /// </summary>
        public override string DisplayID
        {
            get
            {
                // ChangeSetting maps to SS00012, ChangeSetting_Release to SS00013, and NewSetting
                // or any other value to SS00011.
                SettingViewModel.ExecActionList eaction = (this.DataContext as SettingViewModel).ExecAction;

                switch (eaction)
                {
                    // 共有設定中の場合
                    case SettingViewModel.ExecActionList.ChangeSetting:
                        return "ID:SS00012";
                    // 共有解除中の場合
                    case SettingViewModel.ExecActionList.ChangeSetting_Release:
                        return "ID:SS00013";
                    // 共有設定の場合
                    case SettingViewModel.ExecActionList.NewSetting:
                    // default shares the NewSetting branch, so an unexpected ExecAction is shown
                    // as a new setting.
                    default:
                        return "ID:SS00011";
                }
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // 表示ID
            DisplayIDString.Text = this.DisplayID;

            // 初期状態は非表示
            this.NewSettingText.Visibility = System.Windows.Visibility.Collapsed;
            // Everything is collapsed first, so only the pair for the current ExecAction stays
            // visible, even if Loaded fires again.
            this.ChangeSettingText.Visibility = System.Windows.Visibility.Collapsed;
            this.ChangeSetting_ReleaseText.Visibility = System.Windows.Visibility.Collapsed;
            this.ShareSettingButton.Visibility = System.Windows.Visibility.Collapsed;
            this.ShareReleaseButton.Visibility = System.Windows.Visibility.Collapsed;

            // 表示を行う
            SettingViewModel.ExecActionList eaction = (this.DataContext as SettingViewModel).ExecAction;

            // ChangeSetting shows ChangeSettingText with the release button. ChangeSetting_Release
            // shows ChangeSetting_ReleaseText with the setting button. New or unknown values show
            // NewSettingText with the setting button. Focus goes to the visible button.
            switch (eaction)
            {
                // 共有設定中の場合
                case SettingViewModel.ExecActionList.ChangeSetting:
                    this.ChangeSettingText.Visibility = System.Windows.Visibility.Visible;
                    this.ShareReleaseButton.Visibility = System.Windows.Visibility.Visible;
                    this.ShareReleaseButton.Focus();
                    break;
                // 共有解除中の場合
                case SettingViewModel.ExecActionList.ChangeSetting_Release:
                    this.ChangeSetting_ReleaseText.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Focus();
                    break;
                // 共有設定の場合
                case SettingViewModel.ExecActionList.NewSetting:
                default:
                    this.NewSettingText.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Focus();
                    break;
            }
        }
    }
}
