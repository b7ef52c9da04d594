/*
 * Page header element that takes its width and data from two static properties when the output
 * device asks for it as a FrameworkElement.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
	/// <summary>
	/// Interaction logic for KyuyoPrintHeader.xaml
	/// </summary>
	public partial class KyuyoPrintHeader : UserControl, IPageHeaderFooter
	{
		public KyuyoPrintHeader()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shared by every instance. Set both before AsFrameworkElement is called, because they are
		/// read only at that moment.
		/// </summary>
		public static double HeaderWidth { get; set; }
		public static HeaderFooterModel HeaderFooterModel { get; set; }

		public FrameworkElement AsFrameworkElement()
		{
			Width = HeaderWidth;
			DataContext = HeaderFooterModel;
			return this;
		}
	}
}
