/*
 * Code-behind for a user control that only loads its XAML.
 */
using System.Windows.Controls;
namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
