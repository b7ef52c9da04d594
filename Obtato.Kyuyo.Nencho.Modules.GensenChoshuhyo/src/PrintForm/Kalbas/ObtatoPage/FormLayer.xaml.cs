/*
 * Code-behind for the Kalbas page-printer form layer, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage {
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer {
        public FormLayer() {
            InitializeComponent();
        }
    }
}
