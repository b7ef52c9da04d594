/*
 * Code-behind for the Kalbas static layer, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage {
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer {
        public StaticLayer() {
            InitializeComponent();
        }
    }
}
