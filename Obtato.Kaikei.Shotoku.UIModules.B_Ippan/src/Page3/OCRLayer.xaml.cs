/*
 * Layer holding OCR positions; its constructor only loads the XAML, with no added logic.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.OCRUtils;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
	/// <summary>
	/// OCR位置
	/// </summary>
	public partial class OCRLayer : UserControl
	{
		public OCRLayer()
		{
			InitializeComponent();


        }

    }
}
