using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Department
{
    /// <summary>
    /// Attached flag for the Windows 7 look (hover and selection highlight) of the department tree's
    /// items; an item style reads it through GetIsEnabled.
    /// </summary>
    public static class W7TreeViewItemUtils
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(W7TreeViewItemUtils),
                new PropertyMetadata(false));

        public static bool GetIsEnabled(DependencyObject element)
        {
            return (bool)element.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject element, bool value)
        {
            element.SetValue(IsEnabledProperty, value);
        }
    }
}
