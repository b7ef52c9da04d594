/*
 * Scrolls a ListBox so the item at an index comes into view and, once its visual tree exists,
 * moves the inner ScrollViewer to that index. Enter and exit are logged, exit in finally so every
 * return writes it.
 */
using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.KantanTorihiki
{
    public static class ListBoxExtension
    {
        public static void SetTopIndex(this ListBox target, int index)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");
            try
            {
                // Negative or past-the-end indexes leave the list unchanged.
                if (index < 0)
                {
                    return;
                }

                if (target.Items.Count <= index)
                {
                    return;
                }

                var topItem = target.Items[index];
                target.ScrollIntoView(topItem);

                // With no visual tree yet, only ScrollIntoView is applied.
                if (VisualTreeHelper.GetChildrenCount(target) == 0)
                {
                    return;
                }

                try
                {
                    // NOTE ユーザーがリサイズでListBox周辺の大きさを変えると、動きが変わるかもしれない
                    ScrollViewer scrollViewer = null;

                    var border = VisualTreeHelper.GetChild(target, 0) as Border;
                    if (border != null)
                    {
                        scrollViewer = VisualTreeHelper.GetChild(border, 0) as ScrollViewer;
                    }
                    else
                    {
                        scrollViewer = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(target, 0), 0) as ScrollViewer;
                    }

                    // The index is used as the offset, which matches item units when the
                    // ScrollViewer scrolls by item; if neither path found a ScrollViewer this
                    // throws and is swallowed below.
                    scrollViewer.ScrollToVerticalOffset(index);
                }
                catch (Exception)
                {
                    // 単体テストや画面起動前に失敗するのはあきらめる
                    return;
                }
            }
            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }
    }
}
