/*
 * Code-behind for a WPF user control that only builds its XAML-declared elements on construction
 * and sets no data context.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1 {
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// StaticLayer
    /// </summary>
    public partial class StaticLayer : System.Windows.Controls.UserControl {
        
        public StaticLayer() {
            this.InitializeComponent();
        }
    }
}
