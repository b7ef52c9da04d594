/*
 * Code-behind for a user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
	public partial class FormLayer : UserControl
	{
		public FormLayer()
		{
			InitializeComponent();
		}
	}
}
