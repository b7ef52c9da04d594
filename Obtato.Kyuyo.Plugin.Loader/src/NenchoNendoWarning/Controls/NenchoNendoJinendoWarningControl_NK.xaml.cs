/*
 * Code-behind for a warning user control that only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kyuyo.Plugin.Loader.NenchoNendoWarning.Controls {
    /// <summary>
    /// NenchoNendoJinendoWarningControl_NK.xaml の相互作用ロジック
    /// </summary>
    public partial class NenchoNendoJinendoWarningControl_NK : UserControl {
        public NenchoNendoJinendoWarningControl_NK() {
            InitializeComponent();
        }
    }
}
