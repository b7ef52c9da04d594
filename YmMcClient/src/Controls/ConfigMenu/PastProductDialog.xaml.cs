/*
 * A modal window listing LauncherInfo items: the OK handler stores the selected item in
 * selectedproduct and returns a true dialog result, and the close handler returns false, so a
 * caller should read selectedproduct only after a true result.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.Controls.ConfigMenu
{
    /// <summary>
    /// 過去の製品を一覧から選択するダイアログです
    /// </summary>
    public partial class PastProductDialog : Window
    {
        /// <summary>
        /// Written only by the OK handler, so it keeps its default value after a cancel or a close.
        /// </summary>
        internal LauncherInfo selectedproduct;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public PastProductDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 「閉じる」ボタンです、ダイアログを閉じます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click( object sender, RoutedEventArgs e )
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 「OK」ボタンです、選択した項目を保持し、ダイアログを閉じます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click( object sender, RoutedEventArgs e )
        {
            // The selection is stored before DialogResult is set, because a caller of ShowDialog
            // reads this field as soon as the dialog closes.
            this.selectedproduct = ( LauncherInfo )this.list.SelectedItem;
            this.DialogResult = true;
            this.Close();
        }
    }
}
