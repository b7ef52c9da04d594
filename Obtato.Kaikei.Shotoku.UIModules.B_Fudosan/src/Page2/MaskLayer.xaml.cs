// The plainest working mask layer of this page; its visibility is set by the owning page.
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public partial class MaskLayer : UserControl
    {
        public MaskLayer()
        {
            InitializeComponent();
        }
    }
}
