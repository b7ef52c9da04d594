/*
 * Code-behind that only loads the KyuyoShiharai form layer's XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// FormLayer_KyuyoShiharai.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer_KyuyoShiharai : UserControl
    {
        public FormLayer_KyuyoShiharai()
        {
            InitializeComponent();
        }
    }
}
