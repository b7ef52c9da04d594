/*
 * Code-behind for the OCR layer user control; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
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
