using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The form's sheet, under the other layers.
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
