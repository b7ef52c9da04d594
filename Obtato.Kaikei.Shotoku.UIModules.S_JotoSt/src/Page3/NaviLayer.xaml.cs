using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
	/// <summary>
	/// NaviLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class NaviLayer : UserControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NaviLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 指定したナビゲーションを表示/非表示します。
		/// </summary>
		/// <param name="name">対象となるナビゲーションの名前</param>
		/// <param name="status">表示を行うか（true:表示、false:非表示）</param>
		public void ToggleNavigation(string name, bool status)
		{
			var navi = FindName(name) as System.Windows.Shapes.Path;
			if (navi != null)
			{
				// Collapsed rather than Hidden, so a hidden mark takes no layout space; a name
				// that is not a Path on this layer is ignored silently.
				navi.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
			}
		}
	}
}
