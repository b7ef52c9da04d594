/*
 * Drives a navigation panel whose menu button clicks send the button's ActionMessage to the parent
 * window stored on the view model. The host then adjusts which items show or are enabled, through
 * the two Init methods and EnableUpdate. These methods work only on elements that
 * InitializeComponent loads in the constructor, so they must be called after construction.
 */
using System;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// JigyoshoDataControl.xaml の相互作用ロジック
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class JigyoshoDataControl : UserControl
    {
        private JigyoshoDataViewModel _viewModel;
	
		/// <summary>
		/// JigyoshoDataConstructorにcomment
		/// </summary>
		/// <param name="parent">parent</param>
		public JigyoshoDataControl(IntPtr parent)
        {
            InitializeComponent();
			_viewModel = new JigyoshoDataViewModel();
            DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

		private void JigyoshoDataControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			BaseNaviItemButton newClickItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, newClickItem.ActionMessage);
		}

        public void InitShikinguriControl(int isBunsan, KAIKEIGRADE grade)
        {
            // Only isBunsan equal to 1 changes the layout: the template item and
            // Jigyosho_ShohizeiSettei are hidden and the Nendoikougroup group is shown; any other
            // value leaves the XAML defaults in place.
            if(isBunsan == 1)
            {
                this.Jigyosho_DataTpl.Visibility = System.Windows.Visibility.Hidden;
                this.Nendoikougroup.Visibility = System.Windows.Visibility.Visible;
                this.Jigyosho_ShohizeiSettei.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public void InitUploadDRSControl(int isBunsan, KAIKEIGRADE grade)
        {
            // Visibility is set both ways, so repeated calls follow the latest arguments; for
            // example, isBunsan 0 with grade PRO2U hides the upload item, while isBunsan 0 with
            // grade STD shows it.
            if(isBunsan == 1 ||
                grade == KAIKEIGRADE.NW ||
                grade == KAIKEIGRADE.PRO2U)
            {

                this.Jigyosho_UpLoadDRS.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.Jigyosho_UpLoadDRS.Visibility = System.Windows.Visibility.Visible;
            }
        }

        public void EnableUpdate(string controlName, bool enable)
        {
            // Keys are compared with ordinal, case-sensitive ==, so "nendokirikae", null or an
            // unknown name changes nothing.
            if(controlName == "NENDOKIRIKAE")
            {
                this.Jigyosho_NendoKirikae.IsEnabled = enable;
            }
            else if(controlName == "JINENDOKOUSHIN")
            {
                this.Jigyosho_JinendoKoshin.IsEnabled = enable;
            }
            else if (controlName == "KURIKOSHI")
            {
                this.Jigyosho_Kurikoshi.IsEnabled = enable;
            }
            else if(controlName == "DATATEMPLATE")
            {
                this.Jigyosho_DataTpl.IsEnabled = enable;
            }
            else if(controlName == "UPLOADDRS")
            {
                this.Jigyosho_UpLoadDRS.IsEnabled = enable;
            }
        }
    }
}
