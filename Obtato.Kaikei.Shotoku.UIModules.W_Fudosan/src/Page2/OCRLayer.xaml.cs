using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pの OCRLayer です。
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
