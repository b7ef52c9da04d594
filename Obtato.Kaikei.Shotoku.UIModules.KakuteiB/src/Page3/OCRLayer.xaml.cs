/*
 * Code-behind for a user control whose whole content comes from its XAML, loaded by
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// 帳票のOCR部分を表します。
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        /// <summary>
        /// <see cref="Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3.OCRLayer"/>
        /// オブジェクトを初期化します。
        /// </summary>
        public OCRLayer()
        {
            InitializeComponent();
        }

    }
}
