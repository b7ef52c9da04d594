/*
 * Code-behind for a UserControl that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class MaskLayer : UserControl
	{
		/// <summary>
		/// ロード
		/// </summary>
		public MaskLayer()
		{
			InitializeComponent();
		}
	}
}
