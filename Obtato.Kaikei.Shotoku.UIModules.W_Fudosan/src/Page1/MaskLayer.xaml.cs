/*
 * Code-behind for a WPF user control: construction builds its XAML elements, and a later BindData
 * call supplies the binding source from a page presenter.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1 {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MaskLayer
    /// </summary>
    public partial class MaskLayer : System.Windows.Controls.UserControl {

        public MaskLayer() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Bind Data
        /// </summary>
        /// <param name="presenter">Model与Binder</param>
        public void BindData(W_FudosanPage1Presenter presenter) {
            // Only the presenter's BindData object becomes the data context, so bindings in this
            // control and its children resolve against it.
            this.DataContext = presenter.BindData;
        }
    }
}
