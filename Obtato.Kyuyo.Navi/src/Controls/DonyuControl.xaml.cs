/*
 * Shows the intro-stage navigation panel: the constructor binds a new DonyuViewModel and stores
 * the parent window handle in it, and each click sends the clicked button's ActionMessage to that
 * handle through NaviAction.SendToParent.
 */
using Obtato.CommonApp.Navi;
using Obtato.Kyuyo.Navi.ViewModels;

namespace Obtato.Kyuyo.Navi.Controls
{
	/// <summary>
	/// DonyuControl.xaml の相互作用ロジック
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class DonyuControl : System.Windows.Controls.UserControl
	{
		public DonyuControl(System.IntPtr parent)
		{
            this.InitializeComponent();

			// ビューモデルの作成
			_viewModel = new DonyuViewModel();
			this.DataContext = _viewModel;
			_viewModel.parentWnd = parent;
		}

		// イベント
		private void DonyuControl_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The sender must be a BaseNaviItemButton; any other sender becomes null here, and the
			// next line then throws.
			var button = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
		}

		// ビューモデル
		private DonyuViewModel _viewModel;

		public void InitDonyuControl( int grade )
		{
			// グレードによるナビゲーション画面の制御
            if (grade == 0)
			{
				Donyu_KyuyoMeisaisho.ToolTipMessage = "給与明細書の印刷レイアウトを設計、修正します。";
				Donyu_ShoyoMeisaisho.ToolTipMessage = "賞与明細書の印刷レイアウトを設計、修正します。";
				Donyu_KinyuKikan.ToolTipMessage = "事業所の振込元または従業員の給与・賞与の振込先の金融機関（銀行や信用金庫・郵便局）を登録します。";

				// Collapsed frees the item's layout space. Grades other than 0 keep the settings
				// from the XAML.
				Donyu_Bumon.Visibility = System.Windows.Visibility.Collapsed;
			}
		}
	}
}
