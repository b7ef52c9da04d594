/*
 * Lets a binding close a window: when the attached Close property becomes true on a window, or on
 * any element inside one, that window is closed. Setting the property to false does nothing.
 */
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Helper
{
    public class CloseWindowAttachedBehavior
    {
        public static readonly DependencyProperty CloseProperty = DependencyProperty.RegisterAttached
            ("Close", typeof(bool), typeof(CloseWindowAttachedBehavior),
            new PropertyMetadata(false, OnCloseChanged));

        public static bool GetClose(DependencyObject obj)
        {
            return (bool)obj.GetValue(CloseProperty);
        }

        public static void SetClose(DependencyObject obj, bool value)
        {
            obj.SetValue(CloseProperty, value);
        }

        private static void OnCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window ?? Window.GetWindow(d);
            if (GetClose(d))
            {
                window.Close();
            }
        }
    }
}
