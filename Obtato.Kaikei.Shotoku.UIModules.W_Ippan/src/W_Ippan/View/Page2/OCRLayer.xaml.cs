/*
 * Code-behind for the Page2 OCR layer; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// OCRLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        public OCRLayer() { InitializeComponent(); }
    }
}
