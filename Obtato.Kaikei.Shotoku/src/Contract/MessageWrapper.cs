/*
 * Shows error text in a modal OK box with an error icon, owned by the application's main window
 * and titled with a module-name resource.
 */
using System.Windows;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.Contract
{
    /// <summary>
    /// System.Windows.MessageBoxクラスをラッピングします。
    /// </summary>
    /// <remarks>
    /// 直接MessageBoxクラスを呼び出す方法だと、UIを呼び出す順番がおかしくなる。ex.Dialogが出力されない。
    /// </remarks>
    public class MessageWrapper : IMessageWrapper
    {
        /// <summary>
        /// Error用のメッセージボックスを表示します。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public void ShowError(string message)
        {
            if (Application.Current != null)
            {
                //メインウィンドウが表示されている場合は、メインウィンドウを Owner にセットする。
                Window mainWindow = Application.Current.MainWindow;
                // If there is no current Application, no main window, or the window is hidden,
                // nothing is shown and the message is lost.
                if (null != mainWindow && mainWindow.IsVisible == true)
                {
                    //メッセージボックスのタイトルはビジネスロジック処理Dllの名前とする。
                    MessageBox.Show(mainWindow, message, Properties.Resources.モジュール名称, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
    }
}
