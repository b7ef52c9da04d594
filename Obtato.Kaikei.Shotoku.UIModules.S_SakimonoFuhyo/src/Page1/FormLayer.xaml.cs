/*
 * Code-behind for the first page's form layer; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
