/*
 * Code-behind for the MC-3 A4 form layer, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4 {
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer {
        public FormLayer() {
            InitializeComponent();
        }
    }
}
