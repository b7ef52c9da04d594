/*
 * Form-layer code-behind for the A4 colour layout; its constructor only loads the XAML, which
 * creates the layer's content.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Color {
    using System.Windows.Controls;
    
    public partial class FormLayer : System.Windows.Controls.UserControl {
        /// <summary>
        /// FormLayer コンストラクタ
        /// </summary>
        public FormLayer() {
            this.InitializeComponent();
        }
    }
}
