/*
 * Code-behind for a UserControl that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class OCRLayer : UserControl
	{
		/// <summary>
		/// OCR層ロード
		/// </summary>
		public OCRLayer()
		{
			InitializeComponent();
		}
	}
}
