using System.Diagnostics;
using System.Windows;

namespace Obtato.IxroTo.BizLogic
{
    /// <summary>
    /// 画面を持たない実行 (バックグラウンドの通知など) では表示を止められるメッセージボックスです。
    /// </summary>
    public static class SuspendableMessageBox
    {
        /// <summary>true のあいだはメッセージを表示せず、トレースに書くだけにします。</summary>
        public static bool IsSuspending { get; set; }

        /// <summary>メッセージを表示します。表示を止めているときは <see cref="MessageBoxResult.None"/> を返します。</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (IsSuspending)
            {
                Trace.WriteLine(caption + ": " + messageBoxText);
                return MessageBoxResult.None;
            }
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }
    }
}
