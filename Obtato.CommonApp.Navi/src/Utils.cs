using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// ナビ共通のユーティリティ
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// ビジュアルツリー上の子孫のうち、指定した型の要素を親から近い順（深さ優先）に列挙する
        /// </summary>
        /// <typeparam name="T">探す要素の型</typeparam>
        /// <param name="parent">探索の起点</param>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                yield break;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                {
                    yield return found;
                }

                foreach (T descendant in FindVisualChildren<T>(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
