/*
 * Shows navigation buttons and relays each click to a parent window identified by a handle. The
 * constructor creates a DonyuViewModel, binds it as the data context and stores the handle in it,
 * where DonyuControl_Click reads it back.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
	/// <summary>
	/// DonyuControl_blue.xaml の相互作用ロジック
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class DonyuControl_blue
	{
        public DonyuControl_blue(IntPtr parent)
		{
			this.InitializeComponent();
            _viewModel = new DonyuViewModel();
            this.DataContext = _viewModel;
            _viewModel.parentWnd = parent;
		}
        
        /// <summary>
        /// ビューモデルのインスタンス
        /// </summary>
        DonyuViewModel _viewModel;


        #region イベントハンドラ

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void DonyuControl_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as BaseNaviItemButton;
            // The button's ActionMessage is passed unchanged to the handle given at construction.
            NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
        }
        #endregion
	}
}
