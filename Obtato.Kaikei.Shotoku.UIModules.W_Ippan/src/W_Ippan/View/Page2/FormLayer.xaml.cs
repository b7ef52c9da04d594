/*
 * Code-behind for the Page2 form layer; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer() { InitializeComponent(); }
    }
}
