/*
 * Shows the salary navigation panel: the constructor binds a new KyuyoViewModel and stores the
 * parent window handle in it, and each click sends the button's ActionMessage to that handle.
 * InitKyuyoControl, called after construction, changes the panel for grade 0: it swaps arrow
 * images, collapses items and their arrows, and replaces tooltips.
 */
using Obtato.CommonApp.Navi;
using Obtato.Kyuyo.Navi.ViewModels;

namespace Obtato.Kyuyo.Navi.Controls
{
	/// <summary>
	/// KyuyoControl.xaml の相互作用ロジック
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class KyuyoControl : System.Windows.Controls.UserControl
	{
		public KyuyoControl(System.IntPtr parent)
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
			// A sender that is not a BaseNaviItemButton becomes null here, and the next line then
			// throws.
			var button = sender as BaseNaviItemButton;
			NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
		}

		// ビューモデル
		private KyuyoViewModel _viewModel;
		/// <summary>
		/// 給与メニューガイド
		/// </summary>
		/// <param name="grade"></param>
		public void InitKyuyoControl( int grade )
		{
			// グレードによるナビゲーション画面の制御
            if( grade == 0 )
			{
				// 矢印
				this.Arrow1.Source = this.ArrowChange( "../Images/Arrow/14.png" );
				// Only grade 0 swaps these two arrow images; other grades keep the images set in
				// the XAML.
				this.Arrow5.Source = this.ArrowChange( "../Images/Arrow/1.png" );

				// 権限品目が入っていない場合
				this.Kyuyo_TimeCard.Visibility = System.Windows.Visibility.Collapsed;
				// These three items and the four arrows below use Collapsed rather than Hidden, so
				// they give up their layout space.
				this.Kyuyo_ShahoryoShukei.Visibility = System.Windows.Visibility.Collapsed;
				this.Kyuyo_ShotokuseiChoshutaka.Visibility = System.Windows.Visibility.Collapsed;
				this.Arrow2.Visibility = System.Windows.Visibility.Collapsed;
				this.Arrow3.Visibility = System.Windows.Visibility.Collapsed;
				this.Arrow6.Visibility = System.Windows.Visibility.Collapsed;
				this.Arrow7.Visibility = System.Windows.Visibility.Collapsed;

				// ツールチップ
				this.Kyuyo_KyuyoShori.ToolTipMessage = "給与処理を行う月度や支給日を確認します。「やよいの給与計算での処理月度」と「実際の処理月度」が同じかどうかを確認してください。";
				this.Kyuyo_KyuyoMeisai.ToolTipMessage = "従業員ごとに給与明細書の明細項目を入力し、当月度の給与の計算を行います。[従業員] で単価や金額計算を設定した明細項目は自動入力されます。";
				this.Kyuyo_KyuyoFurikomi.ToolTipMessage = "給与の支給方法が銀行振込に設定されている従業員の給与振込一覧表を作成します。銀行への「総合振込依頼書」や郵便局への「給与預入票」の印刷もできます。";
				this.Kyuyo_KyuyoGenkin.ToolTipMessage = "給与の支給方法が現金支給に設定されている従業員の給与金種表を作成します。給与金種表は従業員コード順に集計することや、使用する金種を選択することができます。";
				this.Kyuyo_MenuShukeihyo.ToolTipMessage = "その他、やよいの給与計算に登録されている集計表のメニューが表示されます。";
			}
		}
		
		/// <summary>
		/// 画像ファイル読込
		/// </summary>
		private System.Windows.Media.Imaging.BitmapImage ArrowChange( string imageUri )
		{
			// UriSource takes effect only when it is set between BeginInit and EndInit.
			// RelativeOrAbsolute accepts relative paths such as ../Images/Arrow/1.png, which
			// UriKind.Absolute would reject with a UriFormatException.
			var bi = new System.Windows.Media.Imaging.BitmapImage();
			bi.BeginInit();
			bi.UriSource = new System.Uri( imageUri, System.UriKind.RelativeOrAbsolute );
			bi.EndInit();
			
			return bi;
		}
	}
}
