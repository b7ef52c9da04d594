/*
 * Two-step confirmation page for releasing sharing, shown as two panels within one page, reporting
 * Abort with no close button. The Is1Page flag picks the display ID, and every panel switch resets
 * it before the ID is shown again. Forward shows the second panel and focuses its delete button.
 * Back and initial load show the first panel and focus its release button.
 */
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class PreShareReleasePage : BasePage
    {
        /// <summary>
        /// True while the first panel is shown; it is the only state DisplayID reads.
        /// </summary>
        bool Is1Page = true;
        public PreShareReleasePage(SettingViewModel parentVM)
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

        public override string DisplayID
        {
            get
            {
                if (Is1Page)
                    return "ID:SS00018";

                return "ID:SS00019";
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
            Disp1PageContent();
        }

        private void ForwardBtn_Click(object sender, RoutedEventArgs e)
        {
            // The flag must change before DisplayID is read, or the label would keep the first
            // panel's ID.
            Is1Page = false;
            this.DisplayIDString.Text = this.DisplayID;
            Page1.Visibility = Visibility.Collapsed;
            Page2.Visibility = Visibility.Visible;
            DeleteButton.Focus();
        }

        private void BackwardBtn_Click(object sender, RoutedEventArgs e)
        {
            Disp1PageContent();
        }

        /// <summary>
        /// Shared by load and Back so both always reset the flag, ID, panel visibility and focus
        /// together.
        /// </summary>
        private void Disp1PageContent()
        {
            Is1Page = true;
            this.DisplayIDString.Text = this.DisplayID;
            Page1.Visibility = Visibility.Visible;
            Page2.Visibility = Visibility.Collapsed;
            ReleaseButton.Focus();
        }
    }
}
