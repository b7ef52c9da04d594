using System.Windows;

namespace Obtato.IxroTo.Controls
{
    /// <summary>
    /// OK ボタンだけのメッセージボックスです。所有者のウィンドウを指定すると、その前面に表示します。
    /// </summary>
    public static class CCMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxImage icon, Window owner = null)
        {
            if (owner != null)
            {
                return MessageBox.Show(owner, messageBoxText, caption, MessageBoxButton.OK, icon);
            }
            return MessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, icon);
        }
    }
}
