/*
 * Code-behind for the navigation layer, which shows or hides named Path shapes from its markup
 * when asked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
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
        /// Looks the name up in this layer's name scope; an unknown name, or an element that is not
        /// a Path, is ignored. Hidden paths are Collapsed, so they take no layout space.
        /// </summary>
        public void ToggleNavigation(string name, bool status)
        {
            var path = this.FindName(name) as Path;
            if (path != null)
            {
                path.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
