/*
 * Code-behind for a page 4_2 layer that only loads its XAML and holds no data or handlers.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// OCRLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
