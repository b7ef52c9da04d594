/*
 * Code-behind for the FormLayer_Mono control of page 4, which only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class FormLayer_Mono : UserControl
	{
		public FormLayer_Mono()
		{
			InitializeComponent();
		}
	}
}
