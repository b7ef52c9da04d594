using System.Windows;
using System.Runtime.InteropServices;
using System;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog
{
    /// <summary>
    /// IProgressDialogインターフェース。プログレス ダイアログへの操作を可能とします。
    /// </summary>
    [ComVisible(false)]
    public interface IProgressDialog : IDisposable
    {
        /// <summary>
        /// プログレスウィンドウを表示します。
        /// </summary>
        void Show();

        /// <summary>
        /// プログレスウィンドウを閉じます。
        /// </summary>
        void Close();

        /// <summary>
        /// このダイアログの親ウィンドウを表すインスタンス
        /// </summary>
        Window Owner { get;set; }
    }
}
