/*
 * Code-behind for a WPF page whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.ヒサゴH23.OP938原寸
{
    /// <summary>
    /// ヒサゴH23_OP938原寸Page.xaml の相互作用ロジック
    /// </summary>
    public partial class ヒサゴH23_OP938原寸Page : Page
    {
        public ヒサゴH23_OP938原寸Page()
        {
            InitializeComponent();
        }
    }
}
