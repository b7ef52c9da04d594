// The plainest working monochrome form layer of this page; its visibility is set by the owning page.
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono()
        {
            InitializeComponent();
        }
    }
}
