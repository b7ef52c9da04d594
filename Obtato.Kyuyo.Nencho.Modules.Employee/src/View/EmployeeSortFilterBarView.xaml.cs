/*
 * A WPF bar with two buttons: one opens a filter dialog for an employee selector, the other asks
 * subscribers to reload employees, and both save the layout first. Initialize must run before the
 * select button is used: it stores the view model, gives it the selector and makes it the data
 * context. The select button refreshes the label filter list, then shows the dialog over the
 * containing window. On OK, the dialog's result is pushed into the selector. A bool dependency
 * property shows or collapses the reload button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View
{
	/// <summary>
	/// EmployeeSortFilterBarView.xaml の相互作用ロジック
	/// </summary>
	public partial class EmployeeSortFilterBarView : UserControl, IEmployeeSortFilterBarView
	{
		/// <summary>
		/// 更新ボタンを表示するかのバインディングデータ
		/// </summary>
		public bool DoShowReload
		{
			get { return (bool)GetValue(DoShowReloadProperty); }
			set { SetValue(DoShowReloadProperty, value); }
		}

		// Using a DependencyProperty as the backing store for DoShowReload.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty DoShowReloadProperty =
				DependencyProperty.Register("DoShowReload", typeof(bool), typeof(EmployeeSortFilterBarView),
						new FrameworkPropertyMetadata(true,
								new PropertyChangedCallback(OnShowReloadChanged)));

		/// <summary>
		/// Runs whenever DoShowReload changes: true shows the reload button, and false collapses it
		/// so it takes no layout space.
		/// </summary>
		private static void OnShowReloadChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			EmployeeSortFilterBarView p = obj as EmployeeSortFilterBarView;
			if (p != null)
			{
				if ((bool)e.NewValue)
				{
					p._reloadButton.Visibility = Visibility.Visible;
				}
				else
				{
					p._reloadButton.Visibility = Visibility.Collapsed;
				}
			}
		}

		public EmployeeSortFilterBarView()
		{
			InitializeComponent();
		}

		private EmployeeSortFilterBarViewModel _model;
		public void Initialize(EmployeeSortFilterBarViewModel model, IEmployeeSelector selector)
		{
			_model = model;
			// The selector lives on the model because SelectButton_Click later passes
			// _model.Selector to the dialog.
			_model.Selector = selector;
			DataContext = _model;
		}

		public event EmployeeReloadRequiredEventHandler EmployeeReloadRequired;

		void SelectButton_Click(object sender, RoutedEventArgs e)
		{
			// 絞り込みフォームの表示キー
			if (_model == null)
			{
				throw new Exception("Initialize関数でModelを設定してください");
			}
			_model.NotifySaveRequired(); // レイアウト保存
			_model.ReloadLabelFilterModelCollection(); // 表ラベルフィルタリスト更新

			var view = _model.GetSelectDialogView();
			view.Owner = Window.GetWindow(this);
			// ShowDialog returns a nullable bool, so only an explicit true applies the filter;
			// false or null leaves the selection as it was.
			var res = view.ShowDialog();
			if (res == true)
			{
				// 絞込み結果を対象者選択状態处理
				// （この処理により、自動的にviewの更新処理が走る）
				PerformanceLogger.StartTime("絞り込み");
				view.UpdateEmployeeSelector(_model.Selector);
				PerformanceLogger.EndTime("絞り込み");
			}

			SelectButton.Focus();
		}

		void ReloadButton_Click(object sender, RoutedEventArgs e)
		{
			// 再読込イベント
			OnEmployeeReloadRequired(sender, e);
		}

		protected virtual void OnEmployeeReloadRequired(object sender, EventArgs e)
		{
			// With no subscriber, nothing happens, not even the layout save.
			if (EmployeeReloadRequired != null) {
				_model.NotifySaveRequired(); // レイアウト保存
				EmployeeReloadRequired(sender, e);
			}
		}
	}
}
