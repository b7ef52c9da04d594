/*
 * Code-behind for a WPF control. The constructor binds a new view model as DataContext and records
 * the native parent handle on it. The click handler sends the clicked button's action message to
 * that handle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;

using Obtato.Kyuyo.Navi.ViewModels;
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.Navi.Controls
{
	/// <summary>
	/// StartControl.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class StartControl 
	{
		/// <summary>
		/// ビューモデル
		/// </summary>
		private StartControlViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StartControl(IntPtr parent)
		{
			this.InitializeComponent();

			// ビューモデルのインスタンスを作成する
			this._viewModel = new StartControlViewModel();
			this.DataContext = this._viewModel;
            //親ウィンドウのハンドルを取得
            this._viewModel.parentWnd = parent;
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void StartControl_Click(object sender, RoutedEventArgs e)
        {
            BaseNaviItemButton baseItem = sender as BaseNaviItemButton;
            // Each button carries its own ActionMessage, so this single handler can serve all
            // buttons attached to it.
            NaviAction.SendToParent(this._viewModel.parentWnd, baseItem.ActionMessage);
        }
    }
}
