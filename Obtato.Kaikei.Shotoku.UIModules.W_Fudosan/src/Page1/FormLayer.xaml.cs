/*
 * Code-behind for two form-layer user controls, a mono variant and a standard one, whose
 * constructors only load their XAML content.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
    using System.Windows.Controls;

    /// <summary>
    /// フォームレイヤー
    /// </summary>
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// フォームレイヤー
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
