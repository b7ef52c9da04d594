/*
 * Dialog for choosing which listed modules are shown, working over items of type
 * EditableDisplayModuleInfo. The two bulk buttons set IsVisible on every such item. OK commits
 * each item and then calls CommitHiddenModuleList on the UpdateModuleViewModel DataContext, while
 * Cancel rolls each item back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// EditDisplayListWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class EditDisplayListWindow : Window
	{
		/// <summary>
		/// 初期化処理
		/// </summary>
		public EditDisplayListWindow()
		{
			this.InitializeComponent();
			this.Initialize();
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
			this.header.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(
				(a, e) =>
				{
					this.DragMove();
				});
		}

		/// <summary>
		/// すべて表示ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AllShowButton_Click(object sender, RoutedEventArgs e)
		{
			// Items that are not EditableDisplayModuleInfo fail the as-cast and are skipped, here
			// and in the other three loops.
			foreach (object item in this.list.Items)
			{
				EditableDisplayModuleInfo model = item as EditableDisplayModuleInfo;
				if (model != null)
				{
					model.IsVisible = true;
				}
			}
		}

		/// <summary>
		/// すべて非表示ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AllHideButton_Click(object sender, RoutedEventArgs e)
		{
			foreach (object item in this.list.Items)
			{
				EditableDisplayModuleInfo model = item as EditableDisplayModuleInfo;
				if (model != null)
				{
					model.IsVisible = false;
				}
			}
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			// Items are committed first, so CommitHiddenModuleList runs only after every item's
			// Commit. The DataContext must be an UpdateModuleViewModel, or the cast throws.
			foreach (object item in this.list.Items)
			{
				EditableDisplayModuleInfo model = item as EditableDisplayModuleInfo;
				if (model != null)
				{
					model.Commit();
				}
			}

			((UpdateModuleViewModel)this.DataContext).CommitHiddenModuleList();

			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			foreach (object item in this.list.Items)
			{
				EditableDisplayModuleInfo model = item as EditableDisplayModuleInfo;
				if (model != null)
				{
					model.Rollback();
				}
			}

			// Setting DialogResult on a window shown with ShowDialog closes it, so no Close call
			// is needed here.
			this.DialogResult = false;
		}
	}
}
