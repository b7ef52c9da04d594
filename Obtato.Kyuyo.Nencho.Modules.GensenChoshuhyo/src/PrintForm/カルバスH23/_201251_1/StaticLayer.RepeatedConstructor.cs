namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201251_1 {
    
    /// <summary>
    /// StaticLayer
    /// </summary>
    public partial class StaticLayer : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// StaticLayer コンストラクタ
        /// </summary>
        public StaticLayer() {
            // Builds the layer's controls from its XAML before the page hosting it uses them.
            this.InitializeComponent();
        }
    }
}
