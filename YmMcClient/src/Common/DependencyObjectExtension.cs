/*
 * Extension methods that search the WPF visual tree from a given element and return the first
 * element of type T, or null if there is none. FindVisualAncestor climbs one parent at a time by
 * recursion. FindVisualChild tests all direct children first and then recurses into each child in
 * index order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.MessageCenter.Client.Common
{
    /// <summary>
    /// DependencyObject の拡張メソッド群
    /// </summary>
    public static class DependencyObjectExtension
    {
        #region VisualTreeの探索

        /// <summary>
        /// 先祖を親方向へ探して、最初に見つかったオブジェクトを返します。
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="target">自身</param>
        /// <returns>先祖オブジェクト</returns>
        public static T FindVisualAncestor<T>(
            this DependencyObject target) where T : DependencyObject
        {
            // GetParent returns null at the root of the tree, and that ends the recursion with no
            // match.
            DependencyObject parent = VisualTreeHelper.GetParent(target);
            if (parent == null)
            {
                return null;
            }

            // The target itself is never tested, so calling this on a T still returns its nearest
            // matching ancestor, not the target.
            if (parent is T)
            {
                return (T)parent;
            }
            else
            {
                // 親です
                return parent.FindVisualAncestor<T>();
            }
        }

        /// <summary>
        /// 子オブジェクトを探して、最初に見つかったオブジェクトを返します。
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="target">自身</param>
        /// <returns>子オブジェクト</returns>
        public static T FindVisualChild<T>(
            this DependencyObject target) where T : DependencyObject
        {
            // An element with no visual children ends this branch of the search with null.
            int count = VisualTreeHelper.GetChildrenCount(target);
            if (count == 0)
            {
                return null;
            }

            // 表示されている子の中から探します
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(target, i);
                // The first pass checks only direct children, so a match one level down beats a
                // deeper match under an earlier sibling.
                if (child is T) 
                {
                    return child as T;
                }
            }

            // The second pass searches whole subtrees in order: with children A and B, all of A's
            // subtree is searched before B.
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(target, i);
                if (child != null)
                {
                    T tchild = FindVisualChild<T>(child);
                    if (tchild != null)
                    {
                        return tchild;
                    }
                }
            }

            // 見つかりません
            return null;
        }
        #endregion
    }
}
