/*
 * Navigation layer whose ToggleNavigation finds a named Path in its XAML and shows or collapses
 * it. A collapsed path takes no layout space, and a name that is missing or is not a Path is
 * ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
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
            Path target = FindName(name) as Path;
            if (target != null)
            {
                target.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
