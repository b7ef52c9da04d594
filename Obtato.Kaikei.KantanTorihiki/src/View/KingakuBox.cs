using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.KantanTorihiki.View
{
    /// <summary>
    /// 金額の入力ボックス。数字と符号をキー入力から直接入れるので、IME がオンでも半角で入る。
    /// 文字入力（TextInput）の経路は入力フォームが止める。
    /// </summary>
    public class KingakuBox : NumBox
    {
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            var box = Keyboard.FocusedElement as TextBox;
            Key key = e.Key == Key.ImeProcessed ? e.ImeProcessedKey : e.Key;
            char c = ToChar(key);
            if (box != null && !box.IsReadOnly && c != '\0' && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Alt)) == 0)
            {
                int start = box.SelectionStart;
                box.SelectedText = c.ToString();
                box.Select(start + 1, 0);
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        private static char ToChar(Key key)
        {
            if (key >= Key.D0 && key <= Key.D9 && (Keyboard.Modifiers & ModifierKeys.Shift) == 0)
            {
                return (char)('0' + (key - Key.D0));
            }
            if (key >= Key.NumPad0 && key <= Key.NumPad9)
            {
                return (char)('0' + (key - Key.NumPad0));
            }
            if (key == Key.OemMinus || key == Key.Subtract)
            {
                return '-';
            }
            return '\0';
        }
    }
}
