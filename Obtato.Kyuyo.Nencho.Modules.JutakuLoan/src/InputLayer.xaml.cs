/*
 * Binds the input form to the view model and makes Enter move keyboard focus between fields,
 * forward or backward with Shift. Enter is left alone while a combo box drop-down is open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView
{
	/// <summary>
	/// InputLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class InputLayer : UserControl
	{
		private JutakuLoanViewModel _viewModel;

		public JutakuLoanPresenter Presenter { get; set; }

		public InputLayer()
		{
			InitializeComponent();
		}

        /// <summary>
        /// 画面にデータをバインドします。
        /// </summary>
		public void BindData(JutakuLoanViewModel viewModel)
		{
			_viewModel = viewModel;
			// DataContext is assigned while a DummyFocusManager on OuterGroupBox is in scope, and
			// that manager is disposed as soon as the assignment finishes.
			using (new DummyFocusManager(OuterGroupBox))
			{
				DataContext = _viewModel;
			}
		}

		private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return || e.Key == Key.Return)
			{
				// With the drop-down open, the key stays unhandled so the combo box can act on it.
				if (this.IsComboBoxOpened(sender))
				{
					return;
				}
				FrameworkElement elem = e.Source as FrameworkElement;
				if (elem != null)
				{
					FocusNavigationDirection direction
						 = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0
						 ? FocusNavigationDirection.Previous
						 : FocusNavigationDirection.Next);

					elem.MoveFocus(new TraversalRequest(direction));
					// Marking the event handled keeps the Enter from reaching any other handler
					// after focus has moved.
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// ComboBoxが開かれているかを判定します
		/// </summary>
		private bool IsComboBoxOpened(object sender)
		{
			// Any sender that is not a ComboBox counts as closed, so Enter moves focus for it.
			if (!(sender is ComboBox))
			{
				return false;
			}

			return (sender as ComboBox).IsDropDownOpen;
		}
	}
}
