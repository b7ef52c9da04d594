/*
 * Walks the WPF visual and logical trees to find elements, list locally set properties, tear down
 * bindings and child content, test ancestry, and scroll a ScrollViewer to an element. The search
 * methods recurse depth-first and visit a node before its children. The enumerating methods yield
 * lazily, so no part of the tree is walked until the result is iterated. RemoveChildsBindings
 * builds on EnumChildsBindings, which in turn builds on FindVisualChilds.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using Microsoft.Practices.ObjectBuilder2;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// VisualTree&LogicalTreeのユーティリティ
    /// </summary>
    public static class VisualUtility
    {
        /// <summary>
        /// 指定された親要素から子要素を取得します
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T FindVisualChild<T>(this DependencyObject obj) where T : DependencyObject
        {
            // Searches only the descendants, depth-first, so obj itself is never returned. The
            // loop stops as soon as a match is found, so the first match in visit order wins.
            T result = null; // null safe
            for (var childIndex = 0; result == null && childIndex < VisualTreeHelper.GetChildrenCount(obj); childIndex++)
            {
                var child = VisualTreeHelper.GetChild(obj, childIndex);
                result = child as T;
                if (result == null) result = FindVisualChild<T>(child);
            }
            return result;
        }

        /// <summary>
        /// 指定された親要素以降のすべて子要素の一覧を取得します。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IEnumerable<T> FindVisualChilds<T>(this DependencyObject obj) where T : DependencyObject
        {
            // Unlike FindVisualChild, this includes obj itself when it is a T.
            if (obj is T) yield return (T)obj;
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                foreach (var item in child.FindVisualChilds<T>())
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// 指定された親要素以降のすべて子要素の一覧を取得します。(論理)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IEnumerable<T> FindLogicalChilds<T>(this DependencyObject obj) where T : DependencyObject
        {
            // A null start ends the sequence. OfType drops logical children that are not
            // DependencyObjects, such as plain strings or data items.
            if (obj == null) yield break;
            if (obj is T) yield return (T)obj;
            foreach (var child in LogicalTreeHelper.GetChildren(obj).OfType<DependencyObject>())
            {
                if (child == null) continue;
                foreach (var item in child.FindLogicalChilds<T>())
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// 指定コントロール以前のバインディング情報一覧を取得します。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="root"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<T, DependencyProperty>> EnumChildsBindings<T>(this DependencyObject root) where T : DependencyObject
        {
            foreach (var child in root.FindVisualChilds<T>())
            {
                // Every locally set property is yielded, not only data-bound ones, and each is
                // paired with the element it belongs to.
                var localValueEnumerator = child.GetLocalValueEnumerator();
                while (localValueEnumerator.MoveNext())
                {
                    yield return new KeyValuePair<T, DependencyProperty>(child, localValueEnumerator.Current.Property);
                }
            }
        }

        /// <summary>
        /// バインディングオブジェクト情報削除 & DataContext = null(FrameworkElement時)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="root"></param>
        public static void RemoveChildsBindings<T>(DependencyObject root) where T : DependencyObject
        {
            // ToList finishes the whole walk before anything is cleared, so changes made while
            // clearing cannot affect an enumeration that is still in progress.
            foreach (KeyValuePair<T, DependencyProperty> binding in VisualUtility.EnumChildsBindings<T>(root).ToList())
            {
                BindingOperations.ClearBinding(binding.Key, binding.Value);
                // DataContext is reset once per yielded property, so an element with several local
                // values is reset several times. Any exception from the setter is swallowed and
                // the loop continues.
                if (binding.Key is FrameworkElement)
                {
                    try
                    {
                        (binding.Key as FrameworkElement).DataContext = null;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The same for every element under root, called as root.RemoveChildsBindings().
        /// </summary>
        public static void RemoveChildsBindings(this DependencyObject root)
        {
            // With T set to DependencyObject, every element in the visual subtree, root included,
            // is processed.
            RemoveChildsBindings<DependencyObject>(root);
        }

        /// <summary>
        /// 指定コントロール以前の子コントロール情報を全て削除
        /// </summary>
        /// <param name="root"></param>
        public static void RemoveChildren(this DependencyObject root)
        {
            // Each child is emptied recursively before the panel's own children are removed, so
            // the teardown runs from the leaves upward. The type checks below are not exclusive,
            // so an element that matches several types goes through each matching block.
            var panel = root as Panel;
            if (panel != null)
            {
                foreach (object element in panel.Children)
                {
                    RemoveChildren(element as DependencyObject);
                }
                if (panel.Children != null)
                {
                    panel.Children.RemoveRange(0, panel.Children.Count);
                }
            }

            var items = root as ItemsControl;
            if (items != null)
            {
                foreach (object item in items.Items)
                {
                    RemoveChildren(item as DependencyObject);
                }
                try
                {
                    // Items.Clear throws while ItemsSource is set, so the catch detaches
                    // ItemsSource instead.
                    items.Items.Clear();
                }
                catch
                {
                    items.ItemsSource = null;
                }
            }

            var contentControl = root as ContentControl;
            if (contentControl != null)
            {
                // Only the content's descendants are emptied; the Content property itself stays
                // set. A HeaderedContentControl also passes this check, so its content is handled
                // before its header.
                RemoveChildren(contentControl.Content as DependencyObject);
            }

            var headerControl = root as HeaderedContentControl;
            if (headerControl != null)
            {
                RemoveChildren(headerControl.Header as DependencyObject);
            }
        }

        /// <summary>
        /// 指定された子要素から親要素を取得します
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T FindVisualAnscestor<T>(this DependencyObject target) where T : DependencyObject
        {
            // The search starts at the parent, so target itself is never returned. At the top of
            // the tree the parent is null, and the next call returns null.
            if (target == null) return null; // null safe
            var parent = VisualTreeHelper.GetParent(target);
            T result = parent as T;
            if (result == null) result = FindVisualAnscestor<T>(parent);
            return result;
        }

        /// <summary>
        /// 指定した要素がほかの要素のAnscestorであるかを判定。
        /// </summary>
        /// <param name="root"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static bool IsVisualChildOf(this DependencyObject root, DependencyObject search)
        {
            if (root == null) return false;
            if (search == null) return false;

            // Walks upward one parent at a time and returns true when search is any visual
            // ancestor of root, not only the direct parent. At the top of the tree, the null
            // parent makes the next call return false.
            var parent = VisualTreeHelper.GetParent(root);
            if (parent == search)
            {
                return true; // IsVisible = trueは比較すると重い
            }
            return parent.IsVisualChildOf(search);
        }

        /// <summary>
        /// 指定した要素までScrollを移動
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="target"></param>
        public static void ScrollTo(this ScrollViewer obj, FrameworkElement target, double marginLeft, double marginTop)
        {
            // p is target's top-left corner relative to the viewer, so adding it to the current
            // offset places target at marginLeft and marginTop from the visible corner. Example:
            // VerticalOffset 100, p.Y 250 and marginTop 20 give a new offset of 330.
            var p = target.TransformToVisual(obj).Transform(new Point(0, 0));
            obj.ScrollToHorizontalOffset(obj.HorizontalOffset + p.X - marginLeft);
            obj.ScrollToVerticalOffset(obj.VerticalOffset + p.Y - marginTop);
        }
    }
}
