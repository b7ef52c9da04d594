/*
 * Code-behind for the OP938 form layer, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP938 {
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer {
        public FormLayer() {
            InitializeComponent();
        }
    }
}
