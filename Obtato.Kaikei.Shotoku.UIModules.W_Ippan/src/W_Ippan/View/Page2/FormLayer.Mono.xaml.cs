/*
 * Code-behind for the Page2 mono form layer; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// FormLayer_Mono.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono() { InitializeComponent(); }
    }
}
