/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-declared elements; no
 * data context is set here.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1 {
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// OCRLayer
    /// </summary>
    public partial class OCRLayer : System.Windows.Controls.UserControl {

        public OCRLayer() {
            this.InitializeComponent();
        }
    }
}
