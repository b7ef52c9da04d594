/*
 * Form layer for the H25 page layout; its constructor only loads the XAML through
 * InitializeComponent.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoPage {
    
    public partial class FormLayer : System.Windows.Controls.UserControl {

        /// <summary>
        /// FormLayer コンストラクタ
        /// </summary>
        public FormLayer() {
            this.InitializeComponent();
        }
    }
}
