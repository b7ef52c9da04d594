/*
 * Code-behind for a page 4 form layer control that only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class FormLayer : UserControl
	{
		public FormLayer()
		{
			InitializeComponent();
		}
	}
}
