/*
 * Input background layer whose code-behind only loads its XAML markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
	/// <summary>
	/// 入力背景レイヤー
	/// </summary>
	public partial class FormLayer : UserControl
	{
		public FormLayer()
		{
			InitializeComponent();


		}


	}
}
