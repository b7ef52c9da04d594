/*
 * A Border that is its own binding source and shows one message line, with back and next controls
 * whose visibility depends on whether BackCommand and NextCommand are set. The visibility
 * properties are computed on each read and raise no change notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage
{
	/// <summary>
	/// MessageBorder.xaml の相互作用ロジック
	/// </summary>
	public partial class MessageBorder : System.Windows.Controls.Border
	{
		public MessageBorder()
		{
			this.InitializeComponent();
			// Defaults to Collapsed; callers must set it to show that part.
			this.PromptCommonMessage = Visibility.Collapsed;

			this.DataContext = this;
		}

		public string MessageLine { get; set; }

		public Visibility BackEnable { get { return this.BackCommand == null ? Visibility.Collapsed : Visibility.Visible; } }

		public Visibility NextEnable { get { return this.NextCommand == null ? Visibility.Collapsed : Visibility.Visible; } }

		public Visibility BackOrNextEnable
		{
			// Collapsed only when both commands are null; with only NextCommand set, this returns
			// Visible.
			get { return this.BackEnable == Visibility.Collapsed && this.NextEnable == Visibility.Collapsed ? Visibility.Collapsed : Visibility.Visible; }
		}
		public ICommand BackCommand { get; set; }

		public ICommand NextCommand { get; set; }

		public string SequenceNumber { get; set; }

		public System.Windows.Visibility PromptCommonMessage { get; set; }
	}
}
