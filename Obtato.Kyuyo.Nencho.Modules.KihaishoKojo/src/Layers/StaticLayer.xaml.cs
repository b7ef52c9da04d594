using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The form's calculated figures.
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(KihaishoKojoViewModel viewModel)
        {
            DataContext = viewModel;
        }
    }
}
