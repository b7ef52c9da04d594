/*
 * Subset of WPF Window members covering show, activate, close, dispatcher, topmost, visibility and
 * startup location, so code can drive a window through an interface.
 */
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog
{
    /// <summary>
    /// ウィンドウ操作のインターフェース
    /// </summary>
    public interface IWindow
    {
        bool Activate();
        void Close();
        void Show();

        /// <summary>
        /// The Dispatcher lets callers run work on the window's UI thread.
        /// </summary>
        Dispatcher Dispatcher { get; }
        bool Topmost { get; set; }
        Visibility Visibility { get; set; }
        WindowStartupLocation WindowStartupLocation { get; set; }
    }
}
