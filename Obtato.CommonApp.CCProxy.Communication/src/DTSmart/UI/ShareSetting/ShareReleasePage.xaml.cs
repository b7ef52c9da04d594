/*
 * Shows the share-release screen over the parent SettingViewModel. IsPapUser picks the display ID
 * and whether the partner or personal block is shown. The page reports Abort as its result, keeps
 * the dialog's cancel label, and focuses the release button on load.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class ShareReleasePage : BasePage
    {
        public ShareReleasePage(SettingViewModel parentVM)
        {
            InitializeComponent();
            this.DataContext = parentVM;
        }

        /// <summary>
        /// The same Abort is returned whatever the user does on this page.
        /// </summary>
        public override ResultType ResultCode()
        {
            return ResultType.Abort;
        }

        /// <summary>
        /// Returning false makes SettingDialog.frame_Navigating label the button "キャンセル" while this
        /// page is shown.
        /// </summary>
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
                // PAP users get SS00021 and others get SS00020. DataContext must be the
                // SettingViewModel set in the constructor.
                if ((this.DataContext as SettingViewModel).IsPapUser)
                {
                    return "ID:SS00021";
                }
                else
                {
                    return "ID:SS00020";
                }
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 表示ID
            DisplayIDString.Text = this.DisplayID;

            // Both blocks are collapsed first, so exactly one is visible after the branch below.
            this.Personal.Visibility = Visibility.Collapsed;
            this.Partner.Visibility = Visibility.Collapsed;

            // どちらを表示するか判定し、該当の表示を行う
            bool isPapUser = (this.DataContext as SettingViewModel).IsPapUser;
            
            if (isPapUser) 
            {
                // PAP共有
                Partner.Visibility = Visibility.Visible;
            }
            else
            {
                // 個人共有
                Personal.Visibility = Visibility.Visible;
            }

            this.ShareReleaseButton.Focus();
        }
    }
}
