/*
 * Works as the same click-forwarding panel as JigyoshoDataControl and uses the same
 * JigyoshoDataViewModel type, but loads its own XAML. That XAML adds an Online_OnkineHannei item
 * and has no backup, template or upload items.
 */
using System;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// JigyoshoDataControl_OLRenkei.xaml の相互作用ロジック
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class JigyoshoDataControl_OLRenkei : UserControl
    {
        private JigyoshoDataViewModel _viewModel;
	
		/// <summary>
		/// JigyoshoDataConstructorにcomment
		/// </summary>
		/// <param name="parent">parent</param>
		public JigyoshoDataControl_OLRenkei(IntPtr parent)
        {
            InitializeComponent();
			// Each control creates its own view model instance, so the parentWnd set below belongs
			// to this panel alone.
			_viewModel = new JigyoshoDataViewModel();
            DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

		private void JigyoshoDataControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			BaseNaviItemButton newClickItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, newClickItem.ActionMessage);
		}

        public void EnableUpdate(string controlName, bool enable)
        {
            // Only three keys are recognised here; "DATATEMPLATE" and "UPLOADDRS", which
            // JigyoshoDataControl accepts, fall through and change nothing.
            if (controlName == "NENDOKIRIKAE")
            {
                this.Jigyosho_NendoKirikae.IsEnabled = enable;
            }
            else if (controlName == "JINENDOKOUSHIN")
            {
                this.Jigyosho_JinendoKoshin.IsEnabled = enable;
            }
            else if (controlName == "KURIKOSHI")
            {
                this.Jigyosho_Kurikoshi.IsEnabled = enable;
            }
        }
	}
}
