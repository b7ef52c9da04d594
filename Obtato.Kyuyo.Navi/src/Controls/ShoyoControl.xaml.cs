/*
 * Code-behind for a WPF menu control that binds a new view model, keeps the native parent handle
 * on it, and sends each clicked button's action message to that window. InitShoyoControl reshapes
 * the menu for grade 0. It swaps two arrow images through ArrowChange, hides three items and four
 * arrows, and rewrites three tooltips. Other grades leave the menu unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

using Obtato.Kyuyo.Navi.ViewModels;
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.Navi.Controls
{
	/// <summary>
	/// ShoyoControl.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class ShoyoControl
	{
		/// <summary>
		/// ビューモデル
		/// </summary>
		private ShoyoViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ShoyoControl(IntPtr parent)
		{
			this.InitializeComponent();

			// ビューモデルのインスタンスを作成する
			this._viewModel = new ShoyoViewModel();
			this.DataContext = this._viewModel;
			//親ウィンドウのハンドルを取得
			this._viewModel.parentWnd = parent;
		}

		/// <summary>
		/// クリックイベント
		/// </summary>
		private void ShoyoControl_Click(object sender, RoutedEventArgs e)
		{
			BaseNaviItemButton baseItem = sender as BaseNaviItemButton;
			NaviAction.SendToParent(this._viewModel.parentWnd, baseItem.ActionMessage);
		}

		/// <summary>
		/// 賞与メニュー初期化
		/// </summary>
		public void InitShoyoControl(int grade)
		{
			// 無償版専用の表示に変更
			if (grade == 0)
			{
				// Arrows 1 and 5 stay visible but get different images, while arrows 2, 3, 6 and 7
				// are hidden below.
				this.Arrow1.Source = this.ArrowChange("../Images/Arrow/14.png");
				this.Arrow5.Source = this.ArrowChange("../Images/Arrow/1.png");
				this.Shoyo_ShoyoSantei.Visibility = Visibility.Hidden;
				this.Shoyo_ShahoryoShukei.Visibility = Visibility.Hidden;
				this.Shoyo_ShotokuseiChoshutaka.Visibility = Visibility.Hidden;
				this.Arrow2.Visibility = Visibility.Hidden;
				this.Arrow3.Visibility = Visibility.Hidden;
				this.Arrow6.Visibility = Visibility.Hidden;
				this.Arrow7.Visibility = Visibility.Hidden;
				this.Shoyo_ShoyoMeisai.ToolTipMessage = "従業員ごとに賞与明細書の明細項目を入力し今回の賞与の計算を行います。[従業員] で単価や金額計算を設定した明細項目は自動入力されます。";
				this.Shoyo_ShoyoFurikomi.ToolTipMessage = "賞与の支給方法が銀行振込に設定されている従業員の賞与振込一覧表を作成します。銀行への「総合振込依頼書」や郵便局への「給与預入票」の印刷もできます。";
				this.Shoyo_MenuShukeihyo.ToolTipMessage = "その他、やよいの給与計算に登録されている集計表のメニューが表示されます。";
			}
		}

		/// <summary>
		/// 矢印画像のパスを切り替える
		/// </summary>
		private BitmapImage ArrowChange(string imageUri)
		{
			BitmapImage imageSource = new BitmapImage();
			imageSource.BeginInit();
			// RelativeOrAbsolute accepts relative paths such as "../Images/Arrow/14.png" as well
			// as absolute URIs. The property must be set between BeginInit and EndInit for the
			// image to load from it.
			imageSource.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
			imageSource.EndInit();

			return imageSource;
		}
	}
}
