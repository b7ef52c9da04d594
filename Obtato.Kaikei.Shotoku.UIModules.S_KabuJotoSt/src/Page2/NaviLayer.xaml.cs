/*
 * Navigation overlay whose ToggleNavigation shows or collapses a Path found by name. A name that
 * is missing or that names a non-Path element is ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public partial class NaviLayer : UserControl
    {
        public NaviLayer()
        {
            InitializeComponent();
        }

        public void ToggleNavigation(string name, bool status)
        {
            var p = this.FindName(name) as Path;
            if (p != null)
            {
                // Collapsed rather than Hidden, so a hidden path takes up no layout space.
                p.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
