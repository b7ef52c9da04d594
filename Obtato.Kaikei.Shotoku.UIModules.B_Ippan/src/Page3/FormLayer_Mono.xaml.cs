/*
 * Monochrome input background layer; its code-behind does nothing beyond loading its XAML in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
	/// <summary>
	/// 入力背景レイヤー_モノクロ
	/// </summary>
	public partial class FormLayer_Mono : UserControl
	{
		public FormLayer_Mono()
		{
			InitializeComponent();


        }



	}
}
