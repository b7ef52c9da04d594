/*
 * Code-behind that only loads the gensen form layer's XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// FormLayer_Gensen.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer_Gensen : UserControl
    {
        public FormLayer_Gensen()
        {
            InitializeComponent();
        }
    }
}
