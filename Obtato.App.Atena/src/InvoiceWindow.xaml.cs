/*
 * Code-behind for the invoice settings window, which hands every action to the InvoiceViewModel
 * set as its DataContext. The constructor sets a native owner window, resets the model's dialog
 * result and binds the model. The buttons call the model to pick the output path, to start export
 * with a progress window, or to copy the filter archive; Cancel simply closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Obtato.App.Atena
{
    /// <summary>
    /// InvoiceWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class InvoiceWindow : Window
    {
        /// <summary>
        /// Call this constructor, not the parameterless one, because the button handlers cast
        /// DataContext to InvoiceViewModel.
        /// </summary>
        internal InvoiceWindow(InvoiceViewModel ivm, IntPtr hParentWnd)
        {
            InitializeComponent();

            // 親ウィンドウハンドルの取得
            WindowInteropHelper inHelper = new WindowInteropHelper(this);
            // Sets a native window handle as owner, so the WPF window is tied to a parent that is
            // not itself a WPF window.
            inHelper.Owner = hParentWnd;

            // ダイアログ結果の初期化
            ivm.OwnerDLGResult = -1;
            DataContext = ivm;
        }

        /// <summary>
        /// Does not call InitializeComponent and sets no DataContext.
        /// </summary>
        public InvoiceWindow()
        {
        }

        //----------------------------------
        //  参照
        //----------------------------------
        private void Button_Sanshou_Click(object sender, RoutedEventArgs e)
        {
            // 送り状出力先ファイル名取得ダイアログを出す
            InvoiceViewModel ivm = (InvoiceViewModel)DataContext;
            // SetFilePath, defined in the view model's base class, asks the user for the output
            // file path.
            ivm.SetFilePath();
        }

        //----------------------------------
        //  ｷｬﾝｾﾙ
        //----------------------------------
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without copying edits into the settings or saving anything.
            Close();
        }

        //----------------------------------
        //  ＯＫ
        //----------------------------------
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // プログレスウインドウの表示
            WindowInteropHelper inHelper = new WindowInteropHelper(this);
            InvoiceViewModel ivm = (InvoiceViewModel)DataContext;
            // The window handle is passed along with the window itself, and the window stays open
            // afterwards. The boolean result is ignored.
            ivm.InvoiceProgressWindowShow(this, inHelper.Handle);
        }

        /// <summary>
        /// フィルタボタン
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnFilter_Click(object sender, RoutedEventArgs e)
        {
            InvoiceViewModel ivm = (InvoiceViewModel)DataContext;
            // All dialogs and messages for the filter copy are shown by the view model.
            ivm.CopyFilter();
        }
    }
}
