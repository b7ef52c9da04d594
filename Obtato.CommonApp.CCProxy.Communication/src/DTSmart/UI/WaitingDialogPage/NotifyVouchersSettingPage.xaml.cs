/*
 * Page inside a WaitingDialog that, on load, widens the dialog's BtnWaitHandleSet to 100, takes
 * the dialog's DataContext, and focuses BtnShowVouchers.
 */
using System.Windows;
using Button = System.Windows.Controls.Button;
using Page = System.Windows.Controls.Page;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// コレポン共有設定ページ
    /// </summary>
    public partial class NotifyVouchersSettingPage : Page
    {
        public NotifyVouchersSettingPage()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog wd = Window.GetWindow(this) as WaitingDialog;

            if (wd != null)
            {
                // The width is set on the shared dialog button, so it persists after this page is
                // left.
                wd.BtnWaitHandleSet.Width = 100;
            }

            // パラメータを取得
            this.DataContext = wd.DataContext;

            // フォーカスを移動
            BtnShowVouchers.Focus();
        }
        #endregion
    }
}
