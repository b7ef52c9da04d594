// Stand-in for Infragistics WPF (Infragistics.Windows): element-tree search helpers.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Infragistics.Windows
{
    /// <summary>Searches up and down the element tree for elements by type or name.</summary>
    public static class Utilities
    {
        /// <summary>
        /// Returns the element itself or its nearest ancestor of <paramref name="type"/>; with
        /// <paramref name="allowSubclasses"/> false only that exact type matches.
        /// </summary>
        public static DependencyObject GetAncestorFromType(DependencyObject descendant, Type type, bool allowSubclasses)
        {
            for (var current = descendant; current != null; current = GetParent(current))
            {
                if (IsMatch(current, type, allowSubclasses))
                {
                    return current;
                }
            }
            return null;
        }

        /// <summary>Returns the first descendant (breadth first, the element excluded) of <paramref name="type"/>.</summary>
        public static DependencyObject GetDescendantFromType(DependencyObject parent, Type type, bool allowSubclasses)
        {
            return FindDescendant(parent, d => IsMatch(d, type, allowSubclasses), null);
        }

        /// <summary>
        /// Returns the first descendant of type <typeparamref name="T"/>; branches for which
        /// <paramref name="skipBranch"/> answers true are not searched.
        /// </summary>
        public static T GetDescendantFromType<T>(DependencyObject parent, bool allowSubclasses, Func<DependencyObject, bool> skipBranch)
            where T : DependencyObject
        {
            return (T)FindDescendant(parent, d => IsMatch(d, typeof(T), allowSubclasses), skipBranch);
        }

        /// <summary>Returns the first descendant element whose Name is <paramref name="name"/>.</summary>
        public static FrameworkElement GetDescendantFromName(DependencyObject parent, string name)
        {
            return (FrameworkElement)FindDescendant(parent, d => d is FrameworkElement fe && fe.Name == name, null);
        }

        private static bool IsMatch(DependencyObject candidate, Type type, bool allowSubclasses)
        {
            return allowSubclasses ? type.IsInstanceOfType(candidate) : candidate.GetType() == type;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element is Visual || element is Visual3D)
            {
                var parent = VisualTreeHelper.GetParent(element);
                if (parent != null)
                {
                    return parent;
                }
            }
            return LogicalTreeHelper.GetParent(element);
        }

        private static System.Collections.Generic.IEnumerable<DependencyObject> GetChildren(DependencyObject element)
        {
            if (element is Visual || element is Visual3D)
            {
                var count = VisualTreeHelper.GetChildrenCount(element);
                for (var i = 0; i < count; i++)
                {
                    yield return VisualTreeHelper.GetChild(element, i);
                }
                yield break;
            }
            // Content elements have no visual children; their logical children are searched instead.
            foreach (var child in LogicalTreeHelper.GetChildren(element))
            {
                var dependencyObject = child as DependencyObject;
                if (dependencyObject != null)
                {
                    yield return dependencyObject;
                }
            }
        }

        private static DependencyObject FindDescendant(DependencyObject parent, Predicate<DependencyObject> match, Func<DependencyObject, bool> skipBranch)
        {
            if (parent == null)
            {
                return null;
            }
            var queue = new System.Collections.Generic.Queue<DependencyObject>();
            queue.Enqueue(parent);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                if (current is FrameworkElement fe)
                {
                    fe.ApplyTemplate();
                }
                foreach (var child in GetChildren(current))
                {
                    if (match(child))
                    {
                        return child;
                    }
                    if (skipBranch == null || !skipBranch(child))
                    {
                        queue.Enqueue(child);
                    }
                }
            }
            return null;
        }
    }
}
