/*
 * Detail-information mask layer; the constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
	/// <summary>
	/// 詳細情報マスク
	/// （禁則）
	/// </summary>
	public partial class MaskLayer : UserControl
	{
		public MaskLayer()
		{
			InitializeComponent();


		}


	}
}
