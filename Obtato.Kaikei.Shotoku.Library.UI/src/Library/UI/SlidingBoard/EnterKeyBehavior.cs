/*
 * Adds an attached boolean to a UIElement. When it is set to true, Enter moves keyboard focus the
 * way Tab does, and Shift+Enter moves it backwards. Setting the property adds or removes a
 * PreviewKeyDown handler on the element. The handler belongs to one lazily created shared
 * instance, so the delegate built for -= has the same target and method as the one added by +=,
 * and removal works. Ctrl+Enter is ignored and passes through unhandled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    public class EnterKeyBehavior
    {
        public static readonly DependencyProperty IsEmulateTabOnPreviewKeyDownProperty =
            DependencyProperty.RegisterAttached("IsEmulateTabOnPreviewKeyDown",
                typeof(bool),
                typeof(EnterKeyBehavior),
                new UIPropertyMetadata(false,
                    IsEmulateTabOnPreviewKeyDownChanged));

        public static bool GetIsEmulateTabOnPreviewKeyDown(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEmulateTabOnPreviewKeyDownProperty);
        }

        public static void SetIsEmulateTabOnPreviewKeyDown(DependencyObject obj,
            bool value)
        {
            obj.SetValue(IsEmulateTabOnPreviewKeyDownProperty, value);
        }

        /// <summary>
        /// Runs on every change of the attached value. Elements that are not UIElements are
        /// ignored.
        /// </summary>
        private static void IsEmulateTabOnPreviewKeyDownChanged(
            DependencyObject obj,
            DependencyPropertyChangedEventArgs e)
        {
            UIElement element = obj as UIElement;
            if (element == null)
                return;

            // Reads the value that has just been stored. Removing a handler that was never added
            // does nothing, so setting false first is harmless.
            if (GetIsEmulateTabOnPreviewKeyDown(element))
                element.PreviewKeyDown += new KeyEventHandler(Instance.Target_PreviewKeyDown);
            else
                element.PreviewKeyDown -= new KeyEventHandler(Instance.Target_PreviewKeyDown);

        }
        void Target_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return
                || e.Key == Key.Return)
            {
                var isControlDown = (Keyboard.Modifiers & ModifierKeys.Control) > 0;
                // Ctrl+Enter is left untouched so that other handlers still receive it.
                if (isControlDown)
                {
                    return;
                }

                FrameworkElement src = e.OriginalSource as FrameworkElement;
                if (src == null)
                    return;

                // Acts only when the key came from the element itself or from something inside its
                // visual tree.
                if (src != sender &&
                    !Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.IsVisualChildOf(src, sender as DependencyObject))
                    return;

                var direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0
                    ? FocusNavigationDirection.Previous
                    : FocusNavigationDirection.Next);

                // Focus moves from the original source, not the sender, so traversal starts at the
                // inner control that has the key.
                src.MoveFocus(new TraversalRequest(direction));

                // Marking the event handled in the preview phase stops the Enter from reaching the
                // source as a normal KeyDown.
                e.Handled = true;
            }
        }



        #region Single pattern
        private static EnterKeyBehavior _instance;

        /// <summary>
        /// Created on first use with no locking. Every subscription shares this one instance.
        /// </summary>
        private static EnterKeyBehavior Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EnterKeyBehavior();
                }
                return _instance;
            }
        }
        #endregion
    }
}
