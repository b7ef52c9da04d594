using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
        /// The first descendant of type T of the element, depth first, or null when there is none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            foreach (T child in FindVisualChilds<T>(obj))
            {
                return child;
            }
            return null;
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

        /// <summary>
        /// Clears every binding of the element and of its descendants of type T, so a page that
        /// has been printed or previewed lets go of its data.
        /// </summary>
        public static void RemoveChildsBindings<T>(DependencyObject root) where T : DependencyObject
        {
            if (root == null) return;
            if (root is T) BindingOperations.ClearAllBindings(root);
            foreach (T child in FindVisualChilds<T>(root))
            {
                BindingOperations.ClearAllBindings(child);
            }
        }

        /// <summary>
        /// Detaches the content of the element, depth first: the children of panels, the content of
        /// content controls and the items of items controls.
        /// </summary>
        public static void RemoveChildren(DependencyObject root)
        {
            var panel = root as Panel;
            if (panel != null)
            {
                foreach (UIElement child in panel.Children) RemoveChildren(child);
                panel.Children.Clear();
            }
            var content = root as ContentControl;
            if (content != null)
            {
                RemoveChildren(content.Content as DependencyObject);
                content.Content = null;
            }
            var items = root as ItemsControl;
            if (items != null)
            {
                if (items.ItemsSource != null) items.ItemsSource = null;
                else items.Items.Clear();
            }
        }
    }
}
