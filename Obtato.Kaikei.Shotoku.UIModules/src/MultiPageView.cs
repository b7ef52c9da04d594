/*
 * Base view for multi-page screens that adds a helper to pull keyboard focus out of a text input
 * onto its nearest focusable container, reporting the element that had focus so the caller can
 * restore it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// 複数ページを持つビュー
    /// </summary>
    public class MultiPageView : PageView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected MultiPageView()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ea"></param>
        /// <param name="viewName"></param>
        protected MultiPageView(IEventAggregator ea, string viewName)
            : base(ea, viewName)
        {
        }

        /// <summary>
        /// テキスト入力中のフォーカスを親要素へ移す
        /// </summary>
        /// <returns>移動前のフォーカス要素（テキスト入力中でない場合はnull）</returns>
        protected IInputElement MoveFocusToParent()
        {
            IInputElement focused = Keyboard.FocusedElement;
            // Only a focused TextBase is moved; any other focus, or none, is left as it is and
            // reported as null.
            if (focused == null || !(focused is TextBase))
            {
                return null;
            }

            for (DependencyObject parent = VisualTreeHelper.GetParent(focused as DependencyObject);
                 parent != null;
                 parent = VisualTreeHelper.GetParent(parent))
            {
                // TextBase ancestors are skipped so focus leaves the text control entirely instead
                // of landing on an enclosing text control.
                if (parent is TextBase) continue;

                var element = parent as UIElement;
                if (element != null && element.Focusable)
                {
                    // Focus goes to the nearest focusable UIElement; if none exists up to the
                    // root, focus stays where it was.
                    element.Focus();
                    break;
                }
            }

            // The original element is returned even when nothing received focus.
            return focused;
        }
    }
}
