/*
 * Code-behind for a WPF menu control that sends button clicks to a native parent window and
 * changes tooltips by grade. The constructor binds a new view model as DataContext and stores the
 * parent handle on it. The click handler reads that handle back to send each button's action
 * message, so clicks rely on construction having stored it.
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
	/// NenchoControl.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class NenchoControl
	{
		/// <summary>
		/// ビューモデル
		/// </summary>
		private NenchoViewModel _viewModel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NenchoControl(IntPtr parent)
		{
			this.InitializeComponent();

			// ビューモデルのインスタンスを作成する
			this._viewModel = new NenchoViewModel();
			this.DataContext = this._viewModel;
			//親ウィンドウのハンドルを取得
			this._viewModel.parentWnd = parent;
		}

		/// <summary>
		/// クリックイベント
		/// </summary>
		private void NenchoControl_Click(object sender, RoutedEventArgs e)
		{
			BaseNaviItemButton baseItem = sender as BaseNaviItemButton;
			// The message comes from the clicked button itself, so one handler serves every button
			// wired to it.
			NaviAction.SendToParent(this._viewModel.parentWnd, baseItem.ActionMessage);
		}

		/// <summary>
		/// 年調メニュー初期化
		/// </summary>
		public void InitNenchoControl(int grade)
		{
			// 無償版専用の表示に変更
			if (grade == 0)
			{
				// Only grade 0 replaces these two tooltips; any other grade leaves them as they
				// are.
				this.Nencho_MenuShukeihyo.ToolTipMessage = "その他、やよいの給与計算に登録されている集計表のメニューが表示されます。";
				this.Nencho_ShinkokuNyuryoku.ToolTipMessage = "申告書の入力、年税額の算出、過不足税額の精算、源泉徴収票の印刷といった年末調整業務を行います。";
			}
		}

		/// <summary>
		/// 矢印画像のパスを切り替える
		/// </summary>
		private BitmapImage ArrowChange(string imageUri)
		{
			BitmapImage imageSource = new BitmapImage();
			// BitmapImage properties must be set between BeginInit and EndInit, and EndInit starts
			// loading from the URI.
			imageSource.BeginInit();
			imageSource.UriSource = new Uri(imageUri, UriKind.RelativeOrAbsolute);
			imageSource.EndInit();

			return imageSource;
		}
	}
}
