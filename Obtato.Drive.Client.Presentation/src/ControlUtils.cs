/*
 * Finds controls in WPF collections and visual trees. GetFirstElement and GetLastElement scan a
 * sequence for the first or last element whose IsEnabled is true, and their generic forms cast
 * that result to the requested type. FindAncestor climbs through visual parents and FindChild
 * descends through visual children, each stopping at the first object of the requested type. None
 * of the methods keeps state, and both tree searches return null when nothing matches or when the
 * walk throws.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// コントロールユーティリティ
    /// </summary>
    public static class ControlUtils
    {
        /// <summary>
        /// 最後にいる要素を取得(一番後方にある、Enableであるコントロールを取得する)
        /// </summary>
        /// <typeparam name="T">DependencyObject系コントロール</typeparam>
        /// <param name="items">オブジェクト群</param>
        /// <returns>有効な最後のオブジェクト</returns>
        public static T GetLastElement<T>(IEnumerable items) where T : UIElement
        {
            // The cast to T is made only after a match is found. An enabled element of another
            // type makes the cast throw InvalidCastException, while empty input or no enabled
            // element gives null.
            UIElement child = GetLastElement(items);
            if (child != null)
            {
                return (T)child;
            }
            return default(T);
        }

        /// <summary>
        /// 最初にあるコントロールを取得(一番先にある、Enableであるコントロールを取得する)
        /// </summary>
        /// <typeparam name="T">DependencyObject系コントロール</typeparam>
        /// <param name="items">オブジェクト群</param>
        /// <returns>有効な最初のオブジェクト</returns>
        public static T GetFirstElement<T>(IEnumerable items) where T : UIElement
        {
            // Like GetLastElement<T>, this returns null when nothing enabled is found and throws
            // InvalidCastException when the enabled element is not a T.
            UIElement child = GetFirstElement(items);
            if (child != null)
            {
                return (T)child;
            }
            return default(T);
        }

        /// <summary>
        /// 最後にいる要素を取得(一番後方にある、Enableであるコントロールを取得する)
        /// </summary>
        /// <param name="items">オブジェクト群</param>
        /// <returns>有効な最後のオブジェクト</returns>
        public static UIElement GetLastElement(IEnumerable items)
        {
            // Every item is visited and each enabled one overwrites result, so the last enabled
            // element wins: for [enabled A, disabled B, enabled C, disabled D] the result is C.
            // The foreach casts each item to UIElement, so an item of another type throws.
            UIElement result = null;
            // 一番後方にあるコントロールを取得する
            foreach (UIElement child in items)
            {
                if (child.IsEnabled)
                {
                    result = child;
                }
            }
            return result;
        }

        /// <summary>
        /// 最初にあるコントロールを取得(一番先にある、Enableであるコントロールを取得する)
        /// </summary>
        /// <param name="items">オブジェクト群</param>
        /// <returns>有効な最初のオブジェクト</returns>
        public static UIElement GetFirstElement(IEnumerable items)
        {
            // Unlike GetLastElement, the loop breaks at the first enabled element: for [disabled
            // A, enabled B, enabled C] the result is B.
            UIElement result = null;
            // 一番前方にあるコントロールを取得する
            foreach (UIElement child in items)
            {
                if (child.IsEnabled)
                {
                    result = child;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// WPF VisualTreeHelper検索ユーティリティ
        /// 指定の型のコントロールを、上部へ探索する.
        /// </summary>
        /// <typeparam name="T">検索する階層の型</typeparam>
        /// <param name="instance">検索元</param>
        /// <param name="depObj">検査しようとするオブジェクト</param>
        /// <returns>検索した型の階層にあるオブジェクトを取得する。</returns>
        public static T FindAncestor<T>(this DependencyObject instance, DependencyObject depObj)
            where T : DependencyObject
        {
            // The walk starts at depObj's parent, so depObj itself is never returned even when it
            // is a T. It ends at the first T or when GetParent returns null above the root.
            DependencyObject targetObj = depObj;
            try
            {
                do
                {
                    // 親オブジェクトから取得を行う
                    targetObj = VisualTreeHelper.GetParent(targetObj);
                } while (targetObj != null && !(targetObj is T));

                // 指定の型に変換してreturn
                return targetObj as T;
            }
            catch
            {
            }
            // Reached only when the walk throws. The exception is discarded and null is returned,
            // the same result as climbing past the root.
            return default(T);
        }

        /// <summary>
        /// WPF VisualTreeHelper検索ユーティリティ
        /// 指定の型のコントロールを、下部へ探索する.
        /// </summary>
        /// <typeparam name="T">検索する階層の型</typeparam>
        /// <param name="depObj">検査しようとするオブジェクト</param>
        /// <returns>検索した型の階層にあるオブジェクトを取得する。</returns>
        public static T FindChild<T>(this DependencyObject depObj) where T : class
        {
            DependencyObject targetObj = depObj;
            try
            {
                // Every path through this body either returns or sets targetObj to null, so it
                // runs once. Within it, all direct children are checked for T before any
                // grandchild, and then each child's subtree is searched in child order.
                do
                {
                    // 現在のオブジェクト直下に
                    // 対象のオブジェクトがいるかチェック処理
                    int childCount = VisualTreeHelper.GetChildrenCount(targetObj);
                    for (int i = 0; i < childCount; i++)
                    {
                        DependencyObject childObj = VisualTreeHelper.GetChild(targetObj, i);
                        if (childObj != null && childObj is T)
                        {
                            return childObj as T;
                        }
                    }

                    // 直下のチェックに引っかからなかった場合
                    // 現在の直下内の探索を開始する
                    targetObj = depObj;
                    for (int i = 0; i < childCount; i++)
                    {
                        DependencyObject childObj = VisualTreeHelper.GetChild(targetObj, i);

                        // 子供がいるかチェック
                        // 子供がいる場合は、一度取得してみて、
                        // 取得する対象があった場合返す。
                        if (VisualTreeHelper.GetChildrenCount(childObj) > 0)
                        {
                            // The recursion applies the same two passes to childObj, and its first
                            // non-null result ends the whole search. Children with no children of
                            // their own were already covered by the first pass.
                            T result = FindChild<T>(childObj);
                            if (result != null)
                            {
                                return result;
                            }
                        }
                    }

                    // ここまで探索してきて何もなかった場合は探索を終了する。
                    targetObj = null;
                } while (targetObj != null && !(targetObj is T));

                // 指定の型に変換してreturn
                return targetObj as T;
            }
            catch
            {
            }
            finally
            {
                targetObj = null;
                depObj = null;
            }
            // An exception anywhere in the walk, for example from VisualTreeHelper on an object it
            // does not accept, ends here and yields null.
            return default(T);
        }

    }
}
