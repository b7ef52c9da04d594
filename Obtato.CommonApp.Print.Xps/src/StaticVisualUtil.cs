using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace Obtato.CommonApp.Print
{
    /// <summary>
    /// Visual-tree helpers for the print pages: finding children, pumping the dispatcher so that
    /// pending layout and binding work is done before a visual is captured.
    /// </summary>
    public static class StaticVisualUtil
    {
        /// <summary>
        /// Runs the dispatcher queue down to the given priority and returns.
        /// </summary>
        public static void DoEvents(DispatcherPriority priority)
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(priority, new DispatcherOperationCallback(f =>
            {
                ((DispatcherFrame)f).Continue = false;
                return null;
            }), frame);
            Dispatcher.PushFrame(frame);
        }

        public static void DoEvents()
        {
            DoEvents(DispatcherPriority.Background);
        }

        /// <summary>
        /// First descendant of type T, depth first; null when there is none.
        /// </summary>
        public static T FindVisualChild<T>(this DependencyObject obj) where T : DependencyObject
        {
            if (obj == null) return null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                T result = child as T ?? FindVisualChild<T>(child);
                if (result != null) return result;
            }
            return null;
        }

        /// <summary>
        /// Every descendant of type T, depth first.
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
        /// First descendant whose type is none of the given types, depth first through the
        /// skipped ones; null when there is none.
        /// </summary>
        public static DependencyObject FindVisualChildNonTypes(this DependencyObject obj, Type[] types)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (!types.Any(t => t.IsInstanceOfType(child))) return child;
                DependencyObject result = FindVisualChildNonTypes(child, types);
                if (result != null) return result;
            }
            return null;
        }

        /// <summary>
        /// Offset of the visual from its root, summed over the visual parents.
        /// </summary>
        public static Vector GetVisualOffset(this Visual visual)
        {
            Vector offset = new Vector();
            for (DependencyObject v = visual; v is Visual; v = VisualTreeHelper.GetParent(v))
            {
                offset += VisualTreeHelper.GetOffset((Visual)v);
            }
            return offset;
        }

        /// <summary>
        /// Topmost visual (or logical, where there is no visual parent) ancestor.
        /// </summary>
        public static Visual GetRootVisual(DependencyObject obj)
        {
            DependencyObject current = obj;
            while (true)
            {
                DependencyObject parent = (current is Visual) ? VisualTreeHelper.GetParent(current) : null;
                if (parent == null) parent = LogicalTreeHelper.GetParent(current);
                if (parent == null) return current as Visual;
                current = parent;
            }
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source.ToList()) action(item);
        }

        /// <summary>
        /// Pairs the two sequences by position, as far as the shorter one goes.
        /// </summary>
        public static IEnumerable<TResult> Zip<T1, T2, TResult>(IEnumerable<T1> first, IEnumerable<T2> second, Func<T1, T2, TResult> selector)
        {
            return Enumerable.Zip(first, second, selector);
        }
    }
}
