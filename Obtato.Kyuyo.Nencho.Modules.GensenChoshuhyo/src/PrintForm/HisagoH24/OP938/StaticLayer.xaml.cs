/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP938
{
	/// <summary>
	/// StaticLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class StaticLayer : UserControl
	{
		public StaticLayer()
		{
			this.InitializeComponent();
		}
	}
}
