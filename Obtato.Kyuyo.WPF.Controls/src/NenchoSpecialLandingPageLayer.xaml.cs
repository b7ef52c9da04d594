/*
 * A landing page layer whose two public methods let the caller show or hide hover overlays. One
 * overlay sits over the special-page launch button and the other over the do-not-show-at-startup
 * button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
	/// <summary>
	/// NenchoSpecialLandingPageLayer.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class NenchoSpecialLandingPageLayer : UserControl
	{
		public NenchoSpecialLandingPageLayer()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 年調処理特設ページ起動ボタンの上にマウスが移った時の表示変更
		/// </summary>
		/// <param name="visibility">Visibility</param>
		public void ChangeHoverOpenNenchoSpecialPageButtonLayer(Visibility visibility)
		{
			// The Visibility value is applied as given: Hidden keeps the overlay's layout space,
			// while Collapsed gives it up.
			_openNenchoSpecialPageButtonLayerHover.Visibility = visibility;
		}

		/// <summary>
		/// 起動時表示しない ボタンの上にマウスが移った時の表示変更
		/// </summary>
		/// <param name="visibility">Visibility</param>
		public void ChangeHoverPreventDisplayButtonLayer(Visibility visibility)
		{
			_preventDisplayButtonLayerHover.Visibility = visibility;
		}
	}
}
