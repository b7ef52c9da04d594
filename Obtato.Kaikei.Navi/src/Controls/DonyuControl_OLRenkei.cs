/*
 * Hosts a navigation panel whose menu buttons forward their ActionMessage to the parent window
 * handle given at construction, through NaviAction.SendToParent; that handle is kept on the view
 * model, which also serves as the DataContext.
 */
using System;
using System.Windows.Controls;
using System.Windows.Interop;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// DonyuControl_OLRenkei.xaml の相互作用ロジック
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class DonyuControl_OLRenkei : UserControl
    {
        private DonyuViewModel _viewModel;
	
		/// <summary>
		/// DonyuConstructorにcomment
		/// </summary>
		/// <param name="parent">parent</param>
		public DonyuControl_OLRenkei(IntPtr parent)
        {
            // Loads the XAML first, so the named elements and the style click setters exist before
            // the view model becomes the DataContext.
            InitializeComponent();
			_viewModel = new DonyuViewModel();
            DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

		private void DonyuControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			BaseNaviItemButton newClickItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, newClickItem.ActionMessage);
		}
	}
}
