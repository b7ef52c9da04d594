/*
 * Code-behind for the voucher upload dialog, which works only with a VoucherUploadViewModel as its
 * DataContext, set by the caller before showing. On load it hands the view model close callbacks
 * and its own window handle. After the first render it asks the view model to initialize masters,
 * and the progress host shows an animated loading image from an embedded resource.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Drawing;
using System.Reflection;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using System.Data.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// VoucherUploadDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class VoucherUploadDialog : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VoucherUploadDialog()
        {
            InitializeComponent();

            ShowInTaskbar = false;

            header.MouseLeftButtonDown += (sender, e) =>
            {
                DragMove();
            };
        }

        #region RI用メソッド
        /// <summary>
        /// Runs the delegate synchronously on this window's dispatcher thread, so code on other
        /// threads can touch the UI; the generic form returns the delegate's result.
        /// </summary>
        public void Invoke(Action act)
        {
            this.Dispatcher.Invoke(act);
        }

        public T Invoke<T>(Func<T> act)
        {
            return this.Dispatcher.Invoke(act);
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = (VoucherUploadViewModel)DataContext;

            // Callbacks already set by the caller are kept; only missing ones get defaults, which
            // set DialogResult true or false so ShowDialog reports success or cancel.
            if (viewModel.CloseWindowAction == null)
            {
                viewModel.CloseWindowAction = () =>
                {
                    //呼び出し先に閉じましたイベントを通知します。
                    DialogResult = true;
                    Close();
                };
            }

            if (viewModel.CancelCloseWindowAction == null)
            {
                viewModel.CancelCloseWindowAction = () =>
                {
                    //呼び出し先にキャンセルしましたイベントを通知します。
                    DialogResult = false;
                    Close();
                };
            }

            //ウィンドウハンドルを取得
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
            // The HWND exists by the time Loaded fires, so a real handle is passed here.
            viewModel.WindowHandle = windowInteropHelper.Handle;

            typeof(KeyboardNavigation).GetProperty("AlwaysShowFocusVisual", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true, null);
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Runs after the window's content is first drawn, so master loading starts with the dialog
        /// already visible.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            var viewModel = (VoucherUploadViewModel)DataContext;

            // 生成時に必要なマスターを初期化
            viewModel.MasterInitialize();
        }

        private void ProgressHost_Loaded(object sender, RoutedEventArgs e)
        {
            ProgressChild.Image = (Bitmap)Bitmap.FromStream(System.Windows.Application.GetResourceStream(new Uri("/Obtato.CommonApp.CCProxy.Communication;component/DTSmart/Resources/main-page-loading.gif", UriKind.Relative)).Stream);
        }

    }
}
