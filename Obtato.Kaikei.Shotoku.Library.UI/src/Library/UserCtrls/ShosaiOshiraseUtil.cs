/*
 * Assigns Z-index values so that earlier children in a panel draw above later ones. Two named
 * elements are pinned above that order, and the same ordering is applied again inside nested
 * Grids.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public static class ShosaiOshiraseUtil
    {
        /// <summary>
        /// 「詳しいお知らせ」のIndexを決め打ちして取る。
        /// 複数箇所で仕事しているのでここに書いておく。
        /// </summary>
        const int shosaiIndex = 99;

        /// <summary>
        ///11.1.0.0対応処理で追加した部分で、パネルのZ-Indexを再設定し（座標降順）、
        /// ADHOCに「詳しいおしらせ」と、スクロールバーのIndexを降順の設定から例外としている。
        /// </summary>
        /// <param name="panel"></param>
        public static void SortZIndex(Panel panel)
        {
            int count = panel.Children.Count;
            for (int i = 0; i < count; i++)
            {
                var child = panel.Children[i];
                var g = child as Grid;
                var b = child as Border;
                if (b != null && b.Name == "shosai")
                {
                    //詳しいおしらせ固定
                    Panel.SetZIndex(b, shosaiIndex);
                }
                else if (g != null && g.Name == "sosGrid")
                {
                    //スクロールバーを含んだGrid部は少し上位にくるように固定
                    Panel.SetZIndex(g, shosaiIndex - 1);
                }
                else
                {
                    // Order is descending by position: with three children the indexes are 2, 1
                    // and 0, so the first child is on top. The pinned 99 and 98 stay above these
                    // only while the panel has fewer than 99 children.
                    Panel.SetZIndex(child, count - 1 - i);
                    // Only Grids other than sosGrid are recursed into; other Panel types keep
                    // their inner order.
                    if (g != null)
                    {
                        //入れ子になってたら中身も再設定
                        SortZIndex(g);
                    }
                }
            }
        }
    }
}
