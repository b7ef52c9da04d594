/*
 * Shows or hides named navigation Paths on the page-4 navigation overlay when side-view events
 * request it.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書 ナビ用レイヤー
	/// </summary>
	public partial class NaviLayer : UserControl
	{

		#region メンバ・プロパティ
		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NaviLayer()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// FindName searches this control's XAML namescope. A missing name, or one that is not a
		/// Path, is ignored. A false status collapses the path so it takes no layout space.
		/// </summary>
		public void ToggleNavigation(string name, bool status)
		{
			if (this.FindName(name) is Path path)
			{
				path.Visibility = ((status) ? Visibility.Visible : Visibility.Collapsed);
			}
		}
	}
}
