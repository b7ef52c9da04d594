/*
 * Code-behind for a WPF page whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Color
{
    /// <summary>
    /// A4単票H23_ColorPage.xaml の相互作用ロジック
    /// </summary>
    public partial class A4単票H23_ColorPage : Page
    {
        public A4単票H23_ColorPage()
        {
            InitializeComponent();
        }
    }
}
