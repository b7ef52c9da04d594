/*
 * Code-behind for a monochrome form-layer user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
	public partial class FormLayer_OCRMonochrome : UserControl
	{
		public FormLayer_OCRMonochrome()
		{
			InitializeComponent();
		}
	}
}
