/*
 * Shows or hides a named Path in this layer when the page presenter's side-view handler asks for
 * it.
 */
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;


namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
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
            // A name that is not found, or that names an element other than a Path, is ignored.
            Path target = this.FindName(name) as Path;
            if (target != null)
            {
                target.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
