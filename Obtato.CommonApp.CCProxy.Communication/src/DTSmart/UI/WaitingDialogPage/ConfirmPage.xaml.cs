/*
 * Confirmation page that, on load, takes the DataContext of its hosting window and focuses
 * BtnCancel, so keyboard input starts on the cancel button.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// 共有設定確認ページ
    /// </summary>
    public partial class ConfirmPage : Page
    {
        public ConfirmPage()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Window wd = Window.GetWindow(this);

            // パラメータを取得
            this.DataContext = wd.DataContext;

            // このボタンにフォーカスを移動
            BtnCancel.Focus();
        }

        #endregion
    }
}
