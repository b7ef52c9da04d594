/*
 * WPF user control whose visual content is declared in its paired XAML markup.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm {

    /// <summary>
    /// YearMaskLayer
    /// </summary>
    public partial class YearMaskLayer : System.Windows.Controls.UserControl {

        public YearMaskLayer() {
            // Loads that markup; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
