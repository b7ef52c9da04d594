/*
 * Wired like KyuyoControl but with its own XAML: a new KyuyoViewModel becomes the DataContext and
 * holds the parent handle, and each click sends the button's ActionMessage to that handle. It has
 * no grade-based setup.
 */
using Obtato.CommonApp.Navi;
using Obtato.Kyuyo.Navi.ViewModels;

namespace Obtato.Kyuyo.Navi.Controls
{
	/// <summary>
	/// KyuyoControl_Tan.xaml の相互作用ロジック
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class KyuyoControl_Tan : System.Windows.Controls.UserControl
	{
		public KyuyoControl_Tan(System.IntPtr parent)
		{
            this.InitializeComponent();

			// ビューモデルの作成
			_viewModel = new KyuyoViewModel();
			this.DataContext = _viewModel;
			_viewModel.parentWnd = parent;
		}

		// イベント
		private void KyuyoControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
		}

		// ビューモデル
		private KyuyoViewModel _viewModel;
	}
}
