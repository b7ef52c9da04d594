/*
 * Code-behind for a WPF print page; it has no behavior of its own and only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Monochrome
{
    /// <summary>
    /// A4単票H23_MonochromePage.xaml の相互作用ロジック
    /// </summary>
    public partial class A4単票H23_MonochromePage : Page
    {
        public A4単票H23_MonochromePage()
        {
            InitializeComponent();
        }
    }


}
