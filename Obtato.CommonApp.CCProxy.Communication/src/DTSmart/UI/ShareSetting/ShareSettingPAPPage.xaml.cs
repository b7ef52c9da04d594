/*
 * PAP share-setting page bound to the parent SettingViewModel. It mirrors the member page, with
 * its own display IDs. ExecAction chooses the ID and the text and button shown on load, and focus
 * goes to the chosen button. The page reports Abort and keeps the dialog's cancel label.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    /// <summary>
    ///ShareSettingPAP.xaml の相互作用ロジック
    /// </summary>
    public partial class ShareSettingPAPPage : BasePage
    {
        public ShareSettingPAPPage(SettingViewModel parentVM)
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
                // ChangeSetting maps to SS00016 and ChangeSetting_Release to SS00017. NewSetting
                // and any other value map to SS00015.
                SettingViewModel.ExecActionList eaction = (this.DataContext as SettingViewModel).ExecAction;

                switch (eaction)
                {
                    // 共有設定中の場合
                    case SettingViewModel.ExecActionList.ChangeSetting:
                        return "ID:SS00016";
                    // 共有解除中の場合
                    case SettingViewModel.ExecActionList.ChangeSetting_Release:
                        return "ID:SS00017";
                    // 共有設定の場合
                    case SettingViewModel.ExecActionList.NewSetting:
                    // Unexpected ExecAction values fall through to the NewSetting ID.
                    default:
                        return "ID:SS00015";
                }
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // 表示ID
            DisplayIDString.Text = this.DisplayID;

            // 初期状態は非表示
            this.NewSettingText.Visibility = System.Windows.Visibility.Collapsed;
            // Every text and button starts collapsed, so the switch below decides alone what is
            // visible.
            this.ChangeSettingText.Visibility = System.Windows.Visibility.Collapsed;
            this.ChangeSetting_ReleaseText.Visibility = System.Windows.Visibility.Collapsed;
            this.ShareSettingButton.Visibility = System.Windows.Visibility.Collapsed;
            this.ShareReleaseButton.Visibility = System.Windows.Visibility.Collapsed;

            // 表示を行う
            SettingViewModel.ExecActionList eaction = (this.DataContext as SettingViewModel).ExecAction;
            // For example, ChangeSetting_Release shows ChangeSetting_ReleaseText and makes
            // ShareSettingButton visible and focused. ChangeSetting does the same with
            // ShareReleaseButton.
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
                    this.NewSettingText.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Focus();
                    break;
                // Unlike NewSetting, this branch shows NewSettingText without making
                // ShareSettingButton visible.
                default:
                    this.NewSettingText.Visibility = System.Windows.Visibility.Visible;
                    this.ShareSettingButton.Focus();
                    break;
            }
        }
    }
}
