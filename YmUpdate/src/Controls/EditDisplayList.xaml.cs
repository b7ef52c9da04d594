/*
 * Code-behind for a list in which each module row's IsVisible flag can be switched. Space on the
 * focused row flips the flag, and pressing a row's check box first makes that row the selected
 * item. On load the first row is selected and the list takes keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.YmUpdate.Model;

namespace Obtato.YmUpdate.Controls
{
	/// <summary>
	/// EditDisplayList.xaml の相互作用ロジック
	/// </summary>
	public partial class EditDisplayList : UserControl
	{
        /// <summary>
        /// 初期化
        /// </summary>
		public EditDisplayList()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// アイテム
        /// </summary>
        public ItemCollection Items
        {
            get
            {
                // Returns null rather than throwing when the named list element has not been
                // created yet.
                return list == null || list.Items == null ? null : list.Items;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SelectFirst();
            list.Focus();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Space is handled, and only when the focused element is the row container
                // itself, whose DataContext is the bound module item.
                if (e.Key == Key.Space)
                {
                    ListBoxItem item = Keyboard.FocusedElement as ListBoxItem;
                    if (item == null)
                        return;

                    EditableDisplayModuleInfo m = item.DataContext as EditableDisplayModuleInfo;
                    if (m != null)
                        m.IsVisible = !m.IsVisible;
                }
            }
            catch
            {
                // Any exception while toggling marks the key as handled, so the key press goes no
                // further.
                e.Handled = true;
            }
        }

        private void CheckBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box == null)
                return;

            EditableDisplayModuleInfo m = box.DataContext as EditableDisplayModuleInfo;
            if (m == null)
                return;

            // Runs in the preview phase, before the check box handles the press, so the row being
            // changed also becomes the selected row.
            list.SelectedItem = m;
        }

        /// <summary>
        /// 先頭をアクティブに
        /// </summary>
        public void SelectFirst()
        {
            // An empty list is left with no selection.
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
        }
	}
}
