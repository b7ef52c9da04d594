/*
 * Code-behind for the Page2 mask layer; its constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        public MaskLayer() { InitializeComponent(); }
    }
}
