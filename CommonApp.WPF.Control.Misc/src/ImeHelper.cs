using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// IME を考えたキー判定
    /// </summary>
    public static class ImeHelper
    {
        /// <summary>
        /// スペースキーが押されたか。IME が処理したスペースは、文字入力の要素の上なら変換のためのものなので数えない。
        /// </summary>
        public static bool IsSpaceKey(this KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                return true;
            }
            return e.Key == Key.ImeProcessed && e.ImeProcessedKey == Key.Space && !(e.OriginalSource is TextBoxBase);
        }
    }
}
