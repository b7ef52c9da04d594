/*
 * Wraps the two MessageBox.Show overloads that take an owner window. A flag is set before each
 * modal call and cleared after it returns. Code that runs while the dialog is open, such as other
 * dispatched UI events, can check IsShowing to tell that a message is being displayed.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// MessageBoxをラップし、表示中か判定出来るようにしたMessageBoxラッパー
    /// </summary>
    public class StatefulMessageBox
    {
        /// <summary>
        /// MessageBoxの表示中フラグ（MessageBoxはモードレスでないため表示中にはメソッドを抜けられない）
        /// </summary>
        public bool IsShowing { get; private set; }

        /// <summary>
        /// MessageBoxの表示中フラグを更新するだけのコンストラクタ
        /// </summary>
        public StatefulMessageBox()
        {
            IsShowing = false;
        }

        /// <summary>
        /// MessageBoxの表示中フラグを更新するだけのShowメソッド（5個前後しかないのでオーバーロードは網羅しない）
        /// </summary>
        public MessageBoxResult Show(Window owner,
              string messageBoxText, string caption,
              MessageBoxButton button, MessageBoxImage icon)
        {
            IsShowing = true;
            // Show blocks until the user closes the box, while the dispatcher keeps processing
            // other messages. That is when IsShowing reads true.
            var result = MessageBox.Show(owner, messageBoxText, caption, button, icon);
            IsShowing = false;
            return result;
        }

        /// <summary>
        /// MessageBoxの表示中フラグを更新するだけのShowメソッド（5個前後しかないのでオーバーロードは網羅しない）
        /// </summary>
        public MessageBoxResult Show(Window owner,
              string messageBoxText, string caption, MessageBoxButton button,
              MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            IsShowing = true;
            // Same bracketing as the other overload; defaultResult is passed on to MessageBox
            // unchanged.
            var result = MessageBox.Show(owner, messageBoxText, caption, button, icon, defaultResult);
            IsShowing = false;
            return result;
        }
    }
}
