/*
 * Tells from the current keyboard state, not from a key event, whether Return is held together
 * with the left or right Ctrl key.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// 場面入力欄のためのキー入力ヘルパーです。
    /// </summary>
    public static class KeyboardHelper
    {
        /// <summary>
        /// Ctrl+Enter が押下されているか判定。
        /// </summary>
        /// <returns></returns>
        public static bool IsPressedKeyCtrlEnter()
        {
            // Masking with KeyStates.Down ignores the Toggled bit, so only keys that are
            // physically held down count.
            return (((Keyboard.GetKeyStates(Key.Return) & KeyStates.Down) > 0 ||
                ((Keyboard.GetKeyStates(Key.Return) & KeyStates.Down) > 0))
                &&
                ((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) > 0 ||
                ((Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) > 0)));
        }
    }
}
