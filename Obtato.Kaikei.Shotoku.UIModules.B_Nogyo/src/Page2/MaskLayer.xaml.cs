/*
 * Defines a WPF user control whose constructor only loads its XAML-declared content.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    public partial class MaskLayer : UserControl
    {
        public MaskLayer()
        {
            InitializeComponent();
        }
    }
}
