/*
 * Hosts the sales report navigation menu, wired the same way as the sales menu: the constructor
 * binds a new UriageViewModel and stores the native parent handle on it, and each button click
 * forwards its ActionMessage with that handle. The host adjusts items through three key-driven
 * methods. CollapseImage toggles the YOSAN and PROJECT entries and their headers between visible
 * and collapsed, ShowImage toggles the URIAGESHIIRE entry between visible and hidden, and
 * EnableUpdate switches each report button on or off. Unknown keys are ignored by all three.
 */
using System.Runtime.InteropServices;
using System.Windows.Controls;

using Obtato.Hanbai.Navi.ViewModels;
using Obtato.CommonApp.Navi;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// Interaction logic for UriageReportControl.xaml
    /// </summary>
    [ComVisible(false)]
    public partial class UriageReportControl : UserControl
    {
        /// <summary>
        /// One view model per control; it also carries the parent handle read by the click handler.
        /// </summary>
        private UriageViewModel _viewModel;
        public UriageReportControl(System.IntPtr parent)
        {
            // Builds the named UriageReport_ elements that the three key-driven methods set; it
            // must precede any host call.
            InitializeComponent();
            _viewModel = new UriageViewModel();
            this.DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }
        private void UriageReportControl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BaseNaviItemButton btn = sender as BaseNaviItemButton;
            // Same forwarding as the sales menu: the message comes from the clicked button and the
            // handle from the view model.
            NaviAction.SendToParent(_viewModel.parentWnd, btn.ActionMessage);
        }

        public void CollapseImage(string controlname, bool collapsed)
        {
            System.Windows.Visibility vb;
            // A true flag yields Visible and false yields Collapsed; for example
            // CollapseImage("YOSANSUII", false) removes that button from layout entirely, whereas
            // ShowImage only hides its element and keeps the space.
            if (collapsed == true)
            {
                vb = System.Windows.Visibility.Visible;
            }
            else
            {
                vb = System.Windows.Visibility.Collapsed;
            }
            // Headers and their items are separate keys, so collapsing a whole section takes
            // separate calls for HEADER_YOSAN, YOSANSUII and YOSANTAIHI.
            if (controlname == "HEADER_YOSAN")
            {
                UriageReport_HeaderYosan.Visibility = vb;
                return;
            }
            else if (controlname == "YOSANSUII")
            {
                UriageReport_YosanSuii.Visibility = vb;
                return;
            }
            else if (controlname == "YOSANTAIHI")
            {
                UriageReport_YosanTaihi.Visibility = vb;
                return;
            }
            else if (controlname == "HEADER_PROJECT")
            {
                UriageReport_HeaderProject.Visibility = vb;
                return;
            }
            else if (controlname == "PROJECTJISSEKIICHIRAN")
            {
                UriageReport_ProjectJissekiIchiran.Visibility = vb;
                return;
            }
        }
        public void ShowImage(string controlname, bool visible)
        {
            System.Windows.Visibility vb;
            if (visible == true)
            {
                vb = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden rather than Collapsed keeps the element's space, so the menu layout stays
                // the same when URIAGESHIIRE is hidden.
                vb = System.Windows.Visibility.Hidden;
            }
            // URIAGESHIIRE is the only key handled here; other names change nothing.
            if (controlname == "URIAGESHIIRE")
            {
                UriageReport_UriageShiire.Visibility = vb;
            }
        }

        /// <summary>
        /// 外部アプリのデータ更新後、コントロールを活性化させる
        /// </summary>
        public void EnableUpdate(string controlName, bool enable)
        {
            // Each key maps to exactly one report button and returns after setting it; unmatched
            // or null keys leave every button as it was, and matching is case-sensitive.
            if (controlName == "MITSUMORIMEISAI")
            {
                this.UriageReport_MitsumoriMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "MITSUMORIICHIRAN")
            {
                this.UriageReport_MitsumoriIchiran.IsEnabled = enable;
                return;
            }
            else if (controlName == "JUCHUMEISAI")
            {
                this.UriageReport_JuchuMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKAYOTEIICHIRAN")
            {
                this.UriageReport_ShukkayoteiIchiran.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGEMEISAI")
            {
                this.UriageReport_UriageMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGENIPPO")
            {
                this.UriageReport_UriageNippo.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGEGEPPO")
            {
                this.UriageReport_UriageGeppo.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGESUII")
            {
                this.UriageReport_UriageSuii.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGEJUNI")
            {
                this.UriageReport_UriageJuni.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGEBUNSEKI")
            {
                this.UriageReport_UriageBunseki.IsEnabled = enable;
                return;
            }
            else if (controlName == "KAISHUYOTEI")
            {
                this.UriageReport_KaishuYotei.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUKINYOTEI")
            {
                this.UriageReport_NyukinYotei.IsEnabled = enable;
                return;
            }
            else if (controlName == "KAISHUJOKYO")
            {
                this.UriageReport_KaishuJokyo.IsEnabled = enable;
                return;
            }
            else if (controlName == "UKETORITEGATA")
            {
                this.UriageReport_UketoriTegata.IsEnabled = enable;
                return;
            }
            else if (controlName == "UKETORIDENSAI")
            {
                this.UriageReport_UketoriDensai.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUKINMEISAI")
            {
                this.UriageReport_NyukinMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUKINNIPPO")
            {
                this.UriageReport_NyukinNippo.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUKINGEPPO")
            {
                this.UriageReport_NyukinGeppo.IsEnabled = enable;
                return;
            }
            else if (controlName == "YOSANSUII")
            {
                // YOSANSUII and YOSANTAIHI also appear in CollapseImage, so visibility and enabled
                // state of these buttons are set by separate calls and one does not reset the
                // other.
                this.UriageReport_YosanSuii.IsEnabled = enable;
                return;
            }
            else if (controlName == "YOSANTAIHI")
            {
                this.UriageReport_YosanTaihi.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGESHIIRE")
            {
                // URIAGESHIIRE is likewise shared with ShowImage: hiding it does not disable it,
                // and disabling it does not hide it.
                this.UriageReport_UriageShiire.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHIZEI")
            {
                this.UriageReport_Shohizei.IsEnabled = enable;
                return;
            }
            else if (controlName == "PROJECTJISSEKIICHIRAN")
            {
                // PROJECTJISSEKIICHIRAN is the last key checked; reaching the end without a match
                // returns with no effect.
                this.UriageReport_ProjectJissekiIchiran.IsEnabled = enable;
                return;
            }
        }
    }
}
