// The plainest working OCR layer of this page; its visibility is set by the owning page.
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3
{
    public partial class OCRLayer : UserControl
    {
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
