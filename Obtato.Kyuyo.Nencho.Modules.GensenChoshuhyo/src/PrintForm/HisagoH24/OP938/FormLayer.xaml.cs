/*
 * Form layer for the Hisago OP938 layout; the constructor only loads its XAML markup through
 * InitializeComponent.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP938 {
    
    public partial class FormLayer : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// FormLayer コンストラクタ
        /// </summary>
        public FormLayer() {
            this.InitializeComponent();
        }
    }
}
