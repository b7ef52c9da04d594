/*
 * Code-behind for the page's static layer; the constructor only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
