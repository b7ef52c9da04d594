/*
 * Page-one WPF user control whose content is loaded from its XAML by InitializeComponent.
 */
#region

using System.Windows.Controls;

#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    public partial class FormLayer_OCRMonochrome : UserControl
    {
        public FormLayer_OCRMonochrome()
        {
            InitializeComponent();
        }
    }
}
