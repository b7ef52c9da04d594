/*
 * Code-behind for the monochrome form overlay. It only loads its XAML.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FormLayer_Mono.xaml
    /// </summary>
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono()
        {
            this.InitializeComponent();
        }
    }
}
