/*
 * Code-behind for a window with its own close, maximize and restore buttons. Once the window has
 * loaded, the system menu is disabled through CustomSystemControls, so window control goes through
 * these buttons. When the window closes, the view model bound as DataContext is disposed if it
 * implements IDisposable, which ties the view model's lifetime to this window.
 */
using System.ComponentModel;
using System.Windows;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.View.Controls;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// ProductsFileListView.xaml の相互作用ロジック
    /// </summary>
    public partial class ProductsFileListView
    {
        public ProductsFileListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WindowのCloseイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // base.OnClosing runs first, so Closing handlers still see the view model before it is
            // disposed.
            base.OnClosing(e);
            // 閉じるタイミングでリソースの解放を行います。
            if (DataContext != null && DataContext is System.IDisposable)
            {
                ((System.IDisposable)DataContext).Dispose();
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on the window's Loaded event.
            CustomSystemControls.DisableSystemMenu(this, true);
        }
        /// <summary>
        /// 画面イベント：閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 画面イベント：最大化ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Maximize and restore only set WindowState and leave the window size to WPF.
            WindowState = WindowState.Maximized;
        }
        /// <summary>
        /// 画面イベント：最大化解除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NormalizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Normal;
        }
    }
}
