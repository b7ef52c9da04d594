/*
 * A Border whose bindings read the display command and message text from the control itself,
 * because it is its own DataContext. Its Tag is set to "Koteishisan".
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage
{
	using System.Windows;
	using System.Windows.Controls;
	using Microsoft.Practices.Composite.Presentation.Commands;

	/// <summary>
	/// KoteishisanMessageBorder.xaml の相互作用ロジック
	/// </summary>
	public partial class KoteishisanMessageBorder : Border
	{
		public DelegateCommand<string> ShowKoteishisanCommand { get; set; }
		public string MessageLine { get; set; }

		public KoteishisanMessageBorder()
		{
			this.InitializeComponent();
			this.DataContext = this;
			this.Tag = "Koteishisan";
		}
	}
}
