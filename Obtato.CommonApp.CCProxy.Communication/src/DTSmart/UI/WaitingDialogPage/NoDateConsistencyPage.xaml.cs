/*
 * Page inside a WaitingDialog that only copies the dialog's DataContext on load, so its bindings
 * read the dialog's data. The cast requires the hosting window to be a WaitingDialog.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// データ不整合ページ
    /// </summary>
    public partial class NoDateConsistencyPage : Page
    {
        public NoDateConsistencyPage()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog wd = (WaitingDialog)Window.GetWindow(this);

            // パラメータを取得
            this.DataContext = wd.DataContext;

        }
        #endregion
    }
}
