/*
 * Page inside a WaitingDialog that takes the dialog's DataContext on load. It keeps focus on
 * RerunCheckBox while the box is visible and moves focus to the dialog's BtnCancel once it is
 * hidden.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// 会計期間が合わない場合案内画面
    /// </summary>
    public partial class DispAccountingPeriodPage : Page
    {
        public DispAccountingPeriodPage()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog wd = (WaitingDialog)Window.GetWindow(this);
            // パラメータを取得
            this.DataContext = wd.DataContext;
            RerunCheckBox.IsVisibleChanged += ChangeFocus;
            RerunCheckBox.Focus();
        }

        private void ChangeFocus(object sender, DependencyPropertyChangedEventArgs e)
        {
            WaitingDialog wd = (WaitingDialog)Window.GetWindow(this);
            // IsVisibleChanged fires on both showing and hiding. When the check box is collapsed,
            // focus moves to the dialog's BtnCancel instead of staying on a hidden control.
            if (this.RerunCheckBox.Visibility == Visibility.Visible)
            {
                this.RerunCheckBox.Focus();
            }
            else
            {
                wd.BtnCancel.Focus();
            }
        }
        #endregion
    }
}
