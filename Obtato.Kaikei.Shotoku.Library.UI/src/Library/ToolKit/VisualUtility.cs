/*
 * Provides extension helpers for walking WPF visual and logical trees. Some find descendants by
 * type or name, and some find ancestors or test ancestry. Others scroll a viewer to an element.
 * Teardown helpers clear local property values and data contexts, and empty panels and items
 * controls depth-first. The single-result searches test children before their own subtrees and
 * stop at the first match. The enumerating ones are lazy iterators that include the starting
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
	public static class VisualUtility
	{
		/// <summary>
		/// 指定した型の子 Visual オブジェクト（孫以降も含む）を見つけます。
		/// </summary>
		/// <typeparam name="T">見つける子 Visual オブジェクトの型。</typeparam>
		/// <param name="obj">子の Visual オブジェクトを見つける元となる Visual オブジェクト。</param>
		/// <returns>指定した型の最初の子 Visual オブジェクト（存在しない場合は null）。</returns>
		public static T FindVisualChild<T>(this DependencyObject obj) where T : DependencyObject
		{
			T ret = null;
			// The loop condition checks ret == null, so the search stops at the first match. The
			// starting object itself is never tested.
			for (int i = 0; ret == null && i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(obj, i);
				ret = child as T;
				if (ret == null)
					ret = FindVisualChild<T>(child);
			}

			return ret;
		}

		#region method - FindVisualChildByName

		/// <summary>
		/// 指定した型の子 Visual オブジェクト（孫以降も含む）のうち、Nameの指定があうものを見つけます。
		/// </summary>
		/// <typeparam name="T">見つける子 Visual オブジェクトの型。</typeparam>
		/// <param name="obj">子の Visual オブジェクトを見つける元となる Visual オブジェクト。</param>
		/// <param name="name">Nameの指定</param>
		/// <returns>指定した型の最初の子 Visual オブジェクト（存在しない場合は null）。</returns>
		public static T FindVisualChildByName<T>(this DependencyObject obj, string name)
			where T : FrameworkElement
		{
			T ret = null;
			for (int i = 0; ret == null && i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(obj, i);
				// A child of type T whose Name differs is still searched below. A non-match at any
				// depth keeps the loop going with the next sibling.
				if (child is T && (child as FrameworkElement).Name == name)
					ret = child as T;
				else
					ret = FindVisualChildByName<T>(child, name);
			}

			return ret;
		}
		#endregion

		/// <summary>
		/// 指定した型の子 Visual オブジェクトすべてを見つけます。
		/// </summary>
		public static IEnumerable<T> FindVisualChilds<T>(this DependencyObject obj)
            where T : DependencyObject
		{
			T ret = null;
			// Unlike FindVisualChild, this iterator yields the starting object itself first if it
			// is a T. It then yields matches in pre-order.
			if (obj is T)
				ret = obj as T;
			if (ret != null)
				yield return ret;

			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(obj, i);
				foreach (var e in FindVisualChilds<T>(child))
				{
					yield return e;
				}
			}
		}

        public static IEnumerable<T> FindLogicalChilds<T>(this DependencyObject obj)
            where T : DependencyObject
        {
            // A null node ends the iteration. The logical tree can hold non-DependencyObject items
            // such as strings, and OfType skips them.
            if (obj == null)
                yield break;
            if (obj is T)
                yield return obj as T;

            foreach (var child in LogicalTreeHelper.GetChildren(obj)
                .OfType<DependencyObject>())
            {
                foreach (var e in FindLogicalChilds<T>(child))
                {
                    yield return e;
                }
            }
        }

		#region 指定オブジェクトの子に存在するBindingを除去
		public static IEnumerable<KeyValuePair<T, DependencyProperty>> EnumChildsBindings<T>(this System.Windows.DependencyObject root) 
			where T : DependencyObject
		{
			foreach (T obj in root.FindVisualChilds<T>())
			{
				// Each property with a local value on the element yields a pair, whether or not
				// that value is a binding.
				LocalValueEnumerator lve = obj.GetLocalValueEnumerator();
				while (lve.MoveNext())
				{
					yield return new KeyValuePair<T, DependencyProperty>(obj, lve.Current.Property);
				}

				lve = default(LocalValueEnumerator);  // free.
			}
		}

		/// <summary>
		/// The same for every element under root, called as VisualUtility.RemoveChildsBindings(root).
		/// </summary>
		public static void RemoveChildsBindings(this System.Windows.DependencyObject root)
		{
			// Using DependencyObject as T covers every element under root, and root itself.
			RemoveChildsBindings<DependencyObject>(root);
		}

		public static void RemoveChildsBindings<T>(this System.Windows.DependencyObject root)
			where T : DependencyObject
		{
			// ToList collects every pair before any value is cleared. This way the lazy walk never
			// sees a tree that it is itself changing.
			foreach (var kvp in root.EnumChildsBindings<T>().ToList())
			{
				BindingOperations.ClearBinding(kvp.Key, kvp.Value);

				// フォローなんだけど、代入時は型変換せず、DependencyObject前提だから、
				// キャストで出来なかった，とかeで怒られる場合があり(無いかもしれない)、そこへの対応。(free しなくても大丈夫＝たぶん)
				if (kvp.Key is FrameworkElement)
				{
					// DataContext is set to null once per pair, so an element with several local
					// values gets it several times. Any exception is swallowed.
					try
					{
						(kvp.Key as FrameworkElement).DataContext = null;  // free.
					}
					catch { }
				}
			}
		}
		#endregion

		#region 指定オブジェクトの子を削除（完全free)
		// Panel, ItemsControl, ContentControl, HeaderedContentControl を対象とする
		/// <summary>
		/// 指定オブジェクトの子要素を完全に削除します。
		/// </summary>
		/// <param name="root">対象とするオブジェクト。</param>
		public static void RemoveChildren(this DependencyObject root)
		{
			// A null or unsupported root matches none of the casts and does nothing. Each
			// container's descendants are emptied before its own collection is cleared.
			Panel p = root as Panel;
			if (p != null)
			{
				// 再帰呼び出しで配下をさらにfreeしてから、親要素のChildrenをfree.
				foreach (var child in p.Children)
				{
					RemoveChildren(child as DependencyObject);
				}

				// free.
				if (p.Children != null)
					p.Children.RemoveRange(0, p.Children.Count);
			}

			// An ItemsControl whose items come from ItemsSource throws when Items.Clear is called.
			// The catch then detaches the source instead.
			ItemsControl ic = root as ItemsControl;
			if (ic != null)
			{
				// 再帰呼び出しで配下をさらにfreeしてから、親要素のItemをfree.
				foreach (var child in ic.Items)
				{
					RemoveChildren(child as DependencyObject);
				}

				// free.
				try
				{
					ic.Items.Clear();
				}
				catch
				{
					ic.ItemsSource = null;
				}
			}

			ContentControl cc = root as ContentControl;
			if (cc != null)
			{
				// Content and Header are only recursed into. They stay attached to their control.
				RemoveChildren(cc.Content as DependencyObject);
			}

			HeaderedContentControl hcc = root as HeaderedContentControl;
			if (hcc != null)
			{
				RemoveChildren(hcc.Header as DependencyObject);
			}
		}
		#endregion

        #region FindVisualAnscestor
        /// <summary>
        /// 指定した型の親 Visual オブジェクト（祖父以降も含む）を見つけます。
        /// </summary>
        /// <typeparam name="T">見つける親 Visual オブジェクトの型。</typeparam>
        /// <param name="target">親の Visual オブジェクトを見つける元となる Visual オブジェクト。</param>
        /// <returns>指定した型の最初の親 Visual オブジェクト（存在しない場合は null）。</returns>
        public static T FindVisualAnscestor<T>(this DependencyObject target) where T : DependencyObject
        {
            // The search starts at the parent, so the target itself never matches. Reaching the
            // top of the tree ends in a null parent, and then in a null result.
            if (target == null)
                return null;

            DependencyObject parent = VisualTreeHelper.GetParent(target);
            if (parent is T)
                return parent as T;
            else
                return FindVisualAnscestor<T>(parent);
        }
        #endregion

        #region 自分が指定した兄弟の子かどうか判定
        /// <summary>
        /// 判定
        /// </summary>
        public static bool IsVisualChildOf(this DependencyObject root, DependencyObject search)
        {
            // This returns true only when search is a proper visual ancestor of root. Passing the
            // same object for both returns false unless it is its own ancestor.
            if (root == null || search == null)
                return false;

            DependencyObject parent = VisualTreeHelper.GetParent(root);
            if (parent == search)
                return true;

            // 再帰呼び出し
            return IsVisualChildOf(parent, search);
        }
        #endregion

        #region スクロール
        public static void ScrollTo(this ScrollViewer obj, FrameworkElement target, double marginLeft, double marginTop)
		{
			// p is the target's top-left in the viewer's coordinates. Adding it to the current
			// offset places the target marginLeft and marginTop from the viewer's corner. For
			// example, offset 100, p.X 250 and marginLeft 20 scroll to 330.
			Point p = target.TransformToVisual(obj).Transform(new Point(0, 0));
			obj.ScrollToHorizontalOffset(obj.HorizontalOffset + p.X - marginLeft);
			obj.ScrollToVerticalOffset(obj.VerticalOffset + p.Y - marginTop);
		}
		#endregion
	}
}
