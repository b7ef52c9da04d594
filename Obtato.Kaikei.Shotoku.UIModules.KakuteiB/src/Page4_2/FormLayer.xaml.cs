using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// Interaction logic for FormLayer.xaml
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
