using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog
{
    /// <summary>
    /// IWindowインターフェース。ウィンドウへの操作を可能とします。
    /// </summary>
    [ComVisible(false)]
    public interface IWindow
    {
        /// <summary>
        /// ウィンドウをアクティブにします。
        /// </summary>
        bool Activate();

        /// <summary>
        /// ウィンドウを閉じます。
        /// </summary>
        void Close();

        /// <summary>
        /// ウィンドウを表示します。
        /// </summary>
        void Show();

        /// <summary>
        /// このウィンドウのディスパッチャー
        /// </summary>
        Dispatcher Dispatcher { get; }

        /// <summary>
        /// 最前面に表示するかどうか
        /// </summary>
        bool Topmost { get; set; }

        /// <summary>
        /// 表示状態
        /// </summary>
        Visibility Visibility { get; set; }

        /// <summary>
        /// 初期表示位置
        /// </summary>
        WindowStartupLocation WindowStartupLocation { get; set; }
    }
}
