/*
 * Code-behind for a modal WPF dialog that shows the print options as combo boxes bound to the
 * presenter's model. `Initialize` must run before `ShowView` or any command, because every handler
 * calls into the stored presenter. F1 and Escape are wired once per class as routed commands and
 * bound to their keys in each instance. OK saves through the presenter, Cancel and Escape set
 * `DialogResult` to false, and setting `DialogResult` closes the window and ends `ShowDialog`.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog
{
	/// <summary>
	/// ダイアログだよ
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public partial class HisagoGensenChoshuboPrintOptionDialogView : Window, IHisagoGensenChoshuboPrintOptionDialogView
	{
		/// <summary>
		/// Set by `Initialize`; until then it is null and the button and command handlers would
		/// throw.
		/// </summary>
		protected IHisagoGensenChoshuboPrintOptionDialogPresenter presenter;

		public static RoutedCommand F1Command { get; private set; }
		public static RoutedCommand EscCommand { get; private set; }

		/// <summary>
		/// `SetInputBindings` can use the command properties here because the static constructor
		/// always runs before the first instance constructor.
		/// </summary>
		public HisagoGensenChoshuboPrintOptionDialogView()
		{
			InitializeComponent();
			this.SetInputBindings();
		}

		protected void SetInputBindings()
		{
			var inputBindingF1 = new KeyBinding(F1Command, new KeyGesture(Key.F1));
			this.InputBindings.Add(inputBindingF1);
			var inputBindingEsc = new KeyBinding(EscCommand, new KeyGesture(Key.Escape));
			this.InputBindings.Add(inputBindingEsc);
		}

		/// <summary>
		/// Registered for the whole type, so every instance handles F1 and Escape without binding
		/// them again.
		/// </summary>
		static HisagoGensenChoshuboPrintOptionDialogView()
		{
			F1Command = new RoutedCommand("F1", typeof(HisagoGensenChoshuboPrintOptionDialogView));
			var f1Binding = new CommandBinding();
			f1Binding.Command = F1Command;
			f1Binding.Executed += new ExecutedRoutedEventHandler(f1CmdBinding_Executed);
			// The commands are always enabled, so the key gestures work whatever control has
			// focus.
			f1Binding.CanExecute += new CanExecuteRoutedEventHandler(AlwaysCanExecute);
			CommandManager.RegisterClassCommandBinding(typeof(HisagoGensenChoshuboPrintOptionDialogView), f1Binding);

			EscCommand = new RoutedCommand("Escape", typeof(HisagoGensenChoshuboPrintOptionDialogView));
			var escBinding = new CommandBinding();
			escBinding.Command = EscCommand;
			escBinding.Executed += new ExecutedRoutedEventHandler(escCmdBinding_Executed);
			escBinding.CanExecute += new CanExecuteRoutedEventHandler(AlwaysCanExecute);
			CommandManager.RegisterClassCommandBinding(typeof(HisagoGensenChoshuboPrintOptionDialogView), escBinding);
		}

		private static void AlwaysCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private static void f1CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			var view = (HisagoGensenChoshuboPrintOptionDialogView)sender;
			view.presenter.ShowHelp();
		}

		/// <summary>
		/// Unlike the Cancel button, Escape closes the dialog without calling `presenter.Cancel`.
		/// </summary>
		private static void escCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			var view = (HisagoGensenChoshuboPrintOptionDialogView)sender;
			view.DialogResult = false;
		}

		#region Implementation of IHisagoGensenChoshuboPrintOptionDialogView
		public void Initialize(IHisagoGensenChoshuboPrintOptionDialogPresenter presenter)
		{
			this.presenter = presenter;
			this.DataContext = presenter.Model;
		}

		/// <summary>
		/// The presenter is told to show first, then `ShowDialog` blocks until `DialogResult` is
		/// set and returns it, or null if the window closes some other way.
		/// </summary>
		public bool? ShowView(Window ownerWindow)
		{
			this.Owner = ownerWindow;
			presenter.Show();
			return this.ShowDialog();
		}
		#endregion

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			// Save runs before the dialog closes, so a presenter that throws here leaves the
			// dialog open.
			presenter.Save();
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			presenter.Cancel();
			this.DialogResult = false;
		}

		private void HelpButtion_Click(object sender, RoutedEventArgs e)
		{
			presenter.ShowHelp();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			支給1Combo.Focus();
		}
	}
}
