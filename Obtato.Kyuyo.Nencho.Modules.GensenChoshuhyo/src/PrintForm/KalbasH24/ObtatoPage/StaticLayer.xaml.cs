/*
 * Static layer for the H24 page-printer layout; its constructor only loads the XAML through
 * InitializeComponent.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoPage {
    
    public partial class StaticLayer : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// StaticLayer コンストラクタ
        /// </summary>
        public StaticLayer() {
            this.InitializeComponent();
        }
    }
}
