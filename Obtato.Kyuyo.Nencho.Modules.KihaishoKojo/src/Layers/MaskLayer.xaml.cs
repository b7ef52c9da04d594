using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The individual numbers on the form.
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        public MaskLayer()
        {
            InitializeComponent();
        }

        public void BindData(KihaishoKojoViewModel viewModel)
        {
            DataContext = viewModel.KihaishoKojoShinkokusho.基配所控除;
        }
    }
}
