/*
 * Code-behind for the guide dialog. It sets itself as DataContext so bindings resolve against its
 * own properties, closes on a button click or a left-button release on a label, opens two resource
 * URLs with Process.Start, and lets the header drag the window.
 */
using Obtato.Kaikei.Guide.Properties;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Guide {
	/// <summary>
	/// Interaction logic for MyNumberGuideWindow.xaml
	/// </summary>
	public partial class MyNumberGuideWindow : Window {
		public MyNumberGuideWindow() {
			InitializeComponent();
			header.MouseLeftButtonDown += (sender, e) => { this.DragMove(); };
			this.DataContext = this;
		}

		private void Button_Click(object sender, RoutedEventArgs e) {
			this.Close();
		}

		private void Label_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			if (e.ChangedButton == System.Windows.Input.MouseButton.Left) {
				this.Close();
			}
		}

		public bool NeverAgain { get; set; }

		private void OnOpenDescription(object sender, RoutedEventArgs e) {
			Process.Start(Properties.Resources.MyNumberDescriptionURL);
		}

		private void OnOpenFAQ(object sender, RoutedEventArgs e) {
			Process.Start(Properties.Resources.MyNumberFAQURL);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) {
			// Focuses the first focusable element once loaded, so keyboard input works without a
			// click.
			this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
		}
	}
}
