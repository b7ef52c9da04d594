/*
 * Code-behind for a WPF user control whose only code loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.ヒサゴH23.OP938原寸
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
