/*
 * WPF code-behind for a user control whose whole content comes from its XAML; the constructor only
 * loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
	/// <summary>
	/// OCR查字レイヤ
	/// </summary>
	public partial class OCRLayer : UserControl
	{
		/// <summary>
		/// 初期化
		/// </summary>
		public OCRLayer()
		{
			InitializeComponent();
		}
	}
}
