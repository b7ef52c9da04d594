/*
 * Navigation layer whose markers are Path elements named in XAML; ToggleNavigation shows or
 * collapses one marker by name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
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

        public void ToggleNavigation(string name, bool status)
        {
            // Names that are not found, or that belong to something other than a Path, are
            // ignored.
            var navi = this.FindName(name) as Path;
            if (navi != null)
                navi.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
