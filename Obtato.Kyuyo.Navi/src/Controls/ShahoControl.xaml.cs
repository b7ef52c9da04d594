/*
 * Code-behind for a WPF menu control. The constructor binds a fresh view model and stores the
 * native parent handle on it, and the click handler uses that handle to send each button's action
 * message. For grade 0, InitShahoControl hides two menu items and five arrows and replaces one
 * tooltip.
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
	/// ShahoControl.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class ShahoControl
	{
		/// <summary>
		/// ビューモデル
		/// </summary>
		private ShahoViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ShahoControl(IntPtr parent)
		{
			this.InitializeComponent();

			// ビューモデルのインスタンスを作成する
			this._viewModel = new ShahoViewModel();
			this.DataContext = this._viewModel;
			//親ウィンドウのハンドルを取得
			this._viewModel.parentWnd = parent;
		}

		/// <summary>
		/// クリックイベント
		/// </summary>
		private void ShahoControl_Click(object sender, RoutedEventArgs e)
		{
			BaseNaviItemButton baseItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(this._viewModel.parentWnd, baseItem.ActionMessage);
		}

		/// <summary>
		/// 社保メニュー初期化
		/// </summary>
		public void InitShahoControl(int grade)
		{
			// 無償版専用の表示に変更
			if (grade == 0)
			{
				// Hidden keeps each element's layout space reserved, so the remaining items and
				// arrows stay in place instead of shifting.
				this.Shaho_ShahoKaiteiTsuti.Visibility = Visibility.Hidden;
				this.Shaho_ShahoryoShukei.Visibility = Visibility.Hidden;
				this.Arrow1.Visibility = Visibility.Hidden;
				this.Arrow2.Visibility = Visibility.Hidden;
				this.Arrow3.Visibility = Visibility.Hidden;
				this.Arrow4.Visibility = Visibility.Hidden;
				this.Arrow5.Visibility = Visibility.Hidden;
				this.Shaho_MenuShukeihyo.ToolTipMessage = "その他、やよいの給与計算に登録されている集計表のメニューが表示されます。";
			}
		}
	}
}
