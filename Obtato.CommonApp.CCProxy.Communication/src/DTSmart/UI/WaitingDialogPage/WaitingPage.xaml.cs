/*
 * Code-behind for the progress page of a WaitingDialog: on load it shares the dialog's view model,
 * focuses either the back-account or the cancel button, and routes window key presses and a
 * TextBlock mouse-up to that view model. A hosted control shows a loading GIF, and the host is
 * torn down when the window unloads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using System.Windows.Forms;
using System.Windows.Resources;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// WaitingPage.xaml の相互作用ロジック
    /// </summary>
    public partial class WaitingPage : Page
    {
        public WaitingPage()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog parentWindow = (WaitingDialog)Window.GetWindow(this);

            // ウィンドウが破棄されるとき
            parentWindow.Unloaded += Window_Unloaded;

            // ビューモデル
            this.DataContext = parentWindow.DataContext;
            // 戻るボタンがあればフォーカスを変更し、なければキャンセルボタンにフォーカスを変更
            if (parentWindow.BtnBackAccount.IsVisible)
            {
                // IsVisible is false when the button or any ancestor is hidden or collapsed, so
                // cancel gets focus whenever the back button is not actually shown.
                parentWindow.BtnBackAccount.Focus();
            }
            else
            {
                parentWindow.BtnCancel.Focus();
            }

            //入力ウインドウのキーイベントに、ウィンドウを判別するキーイベントを登録する
            parentWindow.KeyDown += ((ViewModel.WaitingViewModel)this.DataContext).HandleKeyDown;

            //添付プロパティでのBindingではないため、手動で結び付け
            this.TextBlockDSGuidInfo.MouseUp += ((ViewModel.WaitingViewModel)this.DataContext).DSGuidTextBlock_MouseUp;
        }

        /// <summary>
        /// ProgressHostのLoadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressHost_Loaded(object sender, RoutedEventArgs e)
        {
            // The GIF is read from an assembly resource through a relative pack URI and decoded
            // with System.Drawing, since the Image property being set takes a System.Drawing
            // image.
            ProgressChild.Image = (System.Drawing.Image)((System.Drawing.Bitmap)System.Drawing.Image.FromStream(System.Windows.Application.GetResourceStream(new Uri("/Obtato.CommonApp.CCProxy.Communication;component/DTSmart/Resources/main-page-loading.gif", UriKind.Relative)).Stream));
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // The child is detached before the host is disposed; this handler is attached to the
            // window's Unloaded event, not the page's.
            ProgressHost.Child = null;
            ProgressHost.Dispose();
        }
    }
}
