/*
 * Code-behind that, when loaded inside a WaitingDialog, wraps the dialog's WaitingViewModel in a
 * new TradingScopeSettingViewModel, focuses the dialog's accept button, and hooks the new view
 * model to the window's key presses and to a TextBlock's mouse-up.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// TradingScopeSettingPage.xaml の相互作用ロジック
    /// </summary>
    public partial class TradingScopeSettingPage : Page
    {
        public TradingScopeSettingPage()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The window keeps the WaitingViewModel as its DataContext; only this page's
            // DataContext is replaced.
            WaitingDialog parentWindow = (WaitingDialog)Window.GetWindow(this);

            // ビューモデル
            this.DataContext = new ViewModel.TradingScopeSettingViewModel(parentWindow.DataContext as ViewModel.WaitingViewModel);
            // フォーカスを変更する
            parentWindow.SetFocusToButton(parentWindow.BtnAccept);

            //入力ウインドウのキーイベントに、ウィンドウを判別するキーイベントを登録する
            parentWindow.KeyDown += ((ViewModel.TradingScopeSettingViewModel)this.DataContext).HandleKeyDown;

            //添付プロパティでのBindingではないため、手動で結び付け
            this.TextBlockDSGuidInfo.MouseUp += ((ViewModel.TradingScopeSettingViewModel)this.DataContext).DSGuidTextBlock_MouseUp;
        }
    }
}
