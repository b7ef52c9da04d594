/*
 * WPF user control whose constructor only loads the layout declared in its XAML markup.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        public MaskLayer()
        {
            InitializeComponent();
        }
    }
}
