namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FormLayer.xaml
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// Colour form layer; its visibility is driven by the print format.
        /// </summary>
        public FormLayer()
        {
            this.InitializeComponent();
        }
    }
}
