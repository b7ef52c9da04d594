/*
 * Navigation overlay whose toggle method shows or collapses a Path element found by its XAML name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2
{
    /// <summary>
    /// NaviLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class NaviLayer : UserControl
    {
        public NaviLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ナビゲーションを表示/非表示の設定を行います。
        /// </summary>
        /// <param name="status">トグルする状態</param>
        public void ToggleNavigation(string name, bool status)
        {
            // A name that is not found, or that names something other than a Path, is ignored;
            // Collapsed also removes the path from layout.
            if (FindName(name) is Path t)
            {
                t.Visibility = status
                    ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
