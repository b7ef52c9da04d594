/*
 * Code-behind for a colour legend view that only loads its markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View
{
    /// <summary>
    /// ColorLegend.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorLegend : UserControl
    {
        public ColorLegend()
        {
            InitializeComponent();
        }
    }
}
