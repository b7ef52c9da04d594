/*
 * Page inside a WaitingDialog that, on load, takes the dialog's DataContext. It asks the dialog to
 * focus its own BtnRetry through SetFocusToButton rather than focusing a control of the page.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// RetryPage.xaml の相互作用ロジック
    /// </summary>
    public partial class RetryPage : Page
    {
        public RetryPage()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog wd = (WaitingDialog)Window.GetWindow(this);

            // パラメータを取得
            this.DataContext = wd.DataContext;

            // ボタンにフォーカスを移動
            wd.SetFocusToButton(wd.BtnRetry);
        }

        #endregion
    }
}
