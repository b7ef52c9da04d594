/*
 * Helpers that move keyboard focus with a TraversalRequest. Some start from a given element, and
 * only act when focus is inside it. Others start from whatever Keyboard.FocusedElement currently
 * is. Every move helper returns false when no move takes place. The ForceFocus overloads focus
 * controls that may not be focusable by switching Focusable on just long enough to call Focus().
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// Extentions を表わします。
    /// </summary>
    public static class FocusUtility
    {
        /// <summary>
        /// 指定した要素からキーボードフォーカスを移動します。
        /// </summary>
        public static bool MoveKeyboardFocusToNext(this FrameworkElement elem)
        {
            return MoveKeyboardFocusTo(elem, FocusNavigationDirection.Next);
        }

        /// <summary>
        /// 指定した要素からキーボードフォーカスを移動します。
        /// </summary>
        public static bool MoveKeyboardFocusTo(
            this FrameworkElement elem, FocusNavigationDirection direction)
        {
            // The && stops early: if focus is not inside elem, no move is attempted and the result
            // is false.
            return elem.IsKeyboardFocusWithin &&
                elem.MoveFocus(new TraversalRequest(direction));
        }


        /// <summary>
        /// 現在キーボードのフォーカスを持っている要素からキーボードフォーカスを
        /// 次に移動し、次に前に移動します。
        /// </summary>
        public static bool MoveKeyboardFocusNextAndPrev()
        {
            // The move back to Previous starts from whatever element took focus in the first step,
            // and runs only if that first step succeeded.
            return MoveKeyboardFocusToNext() &&
              MoveKeyboardFocusTo(FocusNavigationDirection.Previous);
        }

        /// <summary>
        /// 現在キーボードのフォーカスを持っている要素からキーボードフォーカスを
        /// 次に移動します。
        /// </summary>
        public static bool MoveKeyboardFocusToNext()
        {
            return MoveKeyboardFocusTo(FocusNavigationDirection.Next);
        }

        /// <summary>
        /// 現在キーボードのフォーカスを持っている要素からキーボードフォーカスを
        /// 指定した方向に移動します。
        /// </summary>
        public static bool MoveKeyboardFocusTo(
            FocusNavigationDirection direction)
        {
            // Returns false when nothing has keyboard focus or the focused element is not a
            // FrameworkElement (for example a FrameworkContentElement).
            FrameworkElement focusedElem = Keyboard.FocusedElement
              as FrameworkElement;
            if (focusedElem == null)
                return false;
            return focusedElem.MoveFocus(new TraversalRequest(direction));
        }
	
        /// <summary>
        /// 強制フォーカス処理を行います。
        /// </summary>
        public static bool ForceFocus(this Obtato.CommonApp.WPF.Control.Misc.NumBox control)
        {
            control.Focusable = true;
            var ret = control.Focus();
            // Focusable is set back to false whatever it was before the call, so the control stays
            // unfocusable by Tab afterwards.
            control.Focusable = false;
            return ret;
        }
	
        /// <summary>
        /// 強制フォーカス処理を行います。
        /// </summary>
        public static bool ForceFocus(this Obtato.CommonApp.WPF.Control.Misc.DateBox control)
        {
            control.Focusable = true;
            var ret = control.Focus();
            // Same sequence as the NumBox overload: enabled for the Focus call, then set to false.
            control.Focusable = false;
            return ret;
        }

        /// <summary>
        /// 強制フォーカス処理を行います。
        /// </summary>
        public static bool ForceFocus(this UserControl sb)
        {
            // The cast selects the UIElement overload, which restores the original Focusable
            // value; without it the call would bind to this method again.
            return ForceFocus((UIElement)sb);
        }

        /// <summary>
        /// 強制フォーカス処理を行います。
        /// </summary>
        public static bool ForceFocus(UIElement target)
        {
            // The original Focusable value is saved and put back in finally, so it is restored
            // even if Focus() throws.
            var orgFocusable = target.Focusable;
            try
            {
                target.Focusable = true;
                return target.Focus();
            }
            finally
            {
                target.Focusable = orgFocusable;
            }
        }
    }
}
