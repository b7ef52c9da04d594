/*
 * Code-behind for a user control that loads its XAML content and lets a print model recolor the
 * two upper text elements with the model's brushes.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24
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

        internal void SetPrintColor(A4H24PrintFormModel model)
        {
            this.NendoLeftUpper.Foreground = model.LeftUpperBrush;
            this.NendoRightUpper.Foreground = model.RightUpperBrush;
        }
	}
}
