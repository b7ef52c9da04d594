using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The layer of the form's reading marks; the view binds nothing to it.
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
