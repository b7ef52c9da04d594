using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Obtato.Kyuyo.Common.Utilities
{
    /// <summary>
    /// Walks the WPF visual tree.
    /// </summary>
    public static class VisualUtility
    {
        /// <summary>
        /// The nearest ancestor of type T of the element (the element itself is not tested), or
        /// null when there is none.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject obj) where T : DependencyObject
        {
            DependencyObject parent = obj == null ? null : VisualTreeHelper.GetParent(obj);
            while (parent != null && !(parent is T))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            return parent as T;
        }

        /// <summary>
        /// Every descendant of type T of the element, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChilds<T>(DependencyObject obj) where T : DependencyObject
        {
            if (obj == null) yield break;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T) yield return (T)child;
                foreach (T item in FindVisualChilds<T>(child)) yield return item;
            }
        }
    }
}
