/*
 * Hosts the share-setting pages in the frame and hands control to vm. The constructor gives
 * vm.NavigationManager the frame's NavigationService and makes the header drag the window. Loaded
 * passes the window handle to vm and turns on focus visuals. ContentRendered starts the flow with
 * vm.BeginSmartSettingFlow. Each navigation then relabels the cancel button according to the page
 * being entered.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using System.Windows.Interop;
using System.ServiceModel;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System.Windows.Forms.Integration;
using System.IO;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    /// <summary>
    /// SettingDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingDialog : Window
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates frame and header. Without it, the
        /// frame's NavigationService and the drag handler have nothing to attach to.
        /// </summary>
        public SettingDialog()
        {
            InitializeComponent();

            // 現在のページのNavigationService
            vm.NavigationManager.navigation = this.frame.NavigationService;

            // Pressing the left button on header calls DragMove, so the user can move the window
            // by dragging that element.
            header.MouseLeftButtonDown += new MouseButtonEventHandler((o, e) => { DragMove(); });
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A window handle exists only once the window has a presentation source, so this runs
            // in Loaded rather than in the constructor.
            HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            var HWND = hwndSource.Handle;
            vm.MyHandle = HWND;
            var type = typeof(KeyboardNavigation);
            // Reflection sets the non-public static KeyboardNavigation.AlwaysShowFocusVisual to
            // true, so focus rectangles are drawn even without keyboard input. Being static, it
            // affects every window in the process.
            var property = type.GetProperty("AlwaysShowFocusVisual", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            property.SetValue(null, true, null);
        }

        /// <summary>
        /// ウィンドウ描画後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Starting here means the flow begins only after the window has been drawn once.
            vm.BeginSmartSettingFlow();
        }

        /// <summary>
        /// ゲージを表示してから処理を開始する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressHost_Loaded(object sender, RoutedEventArgs e)
        {
            // ProgressChild takes a System.Drawing bitmap, so the GIF resource stream is decoded
            // with System.Drawing rather than WPF imaging.
            this.ProgressChild.Image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(
                System.Windows.Application.GetResourceStream(new Uri("/Obtato.CommonApp.CCProxy.Communication;component/DTSmart/Resources/main-page-loading.gif", UriKind.Relative)).Stream);
        }

        /// <summary>
        /// 画面遷移時に画面毎のメソッドよりラベルをキャンセル⇒画面を閉じるに変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            string strCancelBtnMsg = "画面を閉じる";
            string strCancelBtnMsg2 = "キャンセル";

            // e.Content is the page being navigated to, and the label follows that page, not the
            // one being left.
            BasePage b = e.Content as BasePage;

            // If IsCloseButton returns true, the label reads "画面を閉じる"; otherwise it reads "キャンセル".
            // The pages here return false, so they show "キャンセル".
            if (b.IsCloseButton())
            {
                this.CancelBtn.Content = strCancelBtnMsg;
            }
            else
            {
                this.CancelBtn.Content = strCancelBtnMsg2;
            }
        }
    }
}
