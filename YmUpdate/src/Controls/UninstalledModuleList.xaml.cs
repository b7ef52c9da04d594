/*
 * Code-behind for the list of modules not yet installed, where each row's check box marks a module
 * for installation. Space on the focused row flips the module's IsSelected, but only when its
 * Checking command accepts the new value. A press on a row's check box first routes that row into
 * the list's selection. It also declares a bubbling ModuleSelected routed event that carries a
 * ModuleEventArgs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.IxroTo.Controls;
using Obtato.YmUtil;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// 未インストールモジュール一覧
    /// </summary>
    public partial class UninstalledModuleList : UserControl
    {
        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        static readonly Logger log = new Logger();

        /// <summary>
        /// <see cref="UninstalledModuleList.ModuleSelected"/> の RoutedEvent
        /// </summary>
        public static readonly RoutedEvent ModuleSelectedEvent = EventManager.RegisterRoutedEvent(
            "ModuleSelected", RoutingStrategy.Bubble,
            typeof(ModuleEventHandler), typeof(UninstalledModuleList));

        /// <summary>
        /// 初期化
        /// </summary>
        public UninstalledModuleList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// モジュールが選択された時発生するイベント
        /// </summary>
        public event ModuleEventHandler ModuleSelected
        {
            // Handlers are kept by the routed event system, and because the event bubbles,
            // ancestor elements can listen to it as well.
            add { AddHandler(UninstalledModuleList.ModuleSelectedEvent, value); }
            remove { RemoveHandler(UninstalledModuleList.ModuleSelectedEvent, value); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects the first row once the control is loaded, if the list has any rows.
            SelectFirst();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    ListBoxItem item = Keyboard.FocusedElement as ListBoxItem;
                    if (item == null)
                        return;

                    UpdateModuleInfo m = item.DataContext as UpdateModuleInfo;
                    // CanExecute receives the state the module would move to, not the current one.
                    // This lets the validation passed into UpdateModuleContainer decide on the
                    // result of the toggle.
                    if (m != null && m.Checking.CanExecute(!m.IsSelected))
                        m.IsSelected = !m.IsSelected;
                }
            }
            catch
            {
                // An exception while toggling marks the key as handled, so the key press goes no
                // further.
                e.Handled = true;
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears the list's selection each time this handler runs, so no row keeps a
            // highlight. Setting null again when nothing is selected changes nothing.
            list.SelectedItem = null;
        }

        private void CheckingBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box == null)
                return;

            UpdateModuleInfo m = box.DataContext as UpdateModuleInfo;
            if (m == null)
                return;

            // Runs in the preview phase, before the check box toggles, so the pressed row becomes
            // the list's selected item.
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
