/*
 * Builds a navigation panel whose button clicks send the button's ActionMessage to the parent
 * window held on the view model. The host then hides items by grade and link flag and toggles the
 * KessanHojin_ShohizeiShinkoku item. It also sets the action string that the view model exposes
 * through ShohizeiShnkokuAction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// KessanShinkokuHojinControl.xaml の相互作用ロジック
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class KessanShinkokuHojinControl : UserControl
    {
        private KesanShinkokuKojinViewModel _viewModel;
	
		/// <summary>
		/// KessanShinkokuHojinConstructorにcomment
		/// </summary>
		/// <param name="parent">parent</param>
		public KessanShinkokuHojinControl(IntPtr parent)
        {
            InitializeComponent();
			_viewModel = new KesanShinkokuKojinViewModel();
            DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

		private void KessanShinkokuHojinControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			BaseNaviItemButton newClickItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, newClickItem.ActionMessage);
		}

        public void InitKessannShinkokuHojinControl(KAIKEIGRADE grade, int isOLRenkei)
        {
            // This method only ever hides items. With grade STD four items become Hidden, and with
            // isOLRenkei other than 1 the FY5 item does too. For example, STD with 0 hides five
            // items, while any other grade with 1 hides none.
            if (grade == KAIKEIGRADE.STD)
            {
                this.KessanHojin_BatchPrint.Visibility = System.Windows.Visibility.Hidden;
                this.KessanHojin_Gaikyosho.Visibility = System.Windows.Visibility.Hidden;
                this.KessanHojin_CashFlowKeisansho.Visibility = System.Windows.Visibility.Hidden;
                this.KessanHojin_CashFlowSettei.Visibility = System.Windows.Visibility.Hidden;
            }

            if(isOLRenkei != 1)
            {
                this.KessanHojin_FY5CashFlowKeisansho.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public void ShowImage(string controlname, bool visible)
        {
            System.Windows.Visibility vis;
            // Uses Hidden rather than Collapsed, so the item keeps its layout space when not
            // shown; only the "SHOHIZEISHINKOKU" name is acted on, and other names are ignored.
            if (visible == true)
                vis = System.Windows.Visibility.Visible;
            else
                vis = System.Windows.Visibility.Hidden;

            // 消費税申告書
            if(controlname == "SHOHIZEISHINKOKU")
            {
                this.KessanHojin_ShohizeiShinkoku.Visibility = vis;
            }

        }

        public void SetKazeiType(int kazeiType)
        {
            // kazeiType 1 selects the _honsoku action; 0, 2 or any other value falls through to
            // _kani.
            if(kazeiType == 1)
            {
                this._viewModel.ShohizeiShnkokuAction = "ZeimuShohi.ShohiZeiAddIn\\OpenShinkoku_honsoku";
            }
            else
            {
                this._viewModel.ShohizeiShnkokuAction = "ZeimuShohi.ShohiZeiAddIn\\OpenShinkoku_kani";
            }
        }
    }
}
