using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 拡張コレクション群. 複数一括での追加を可能にし、かつ 1回のみの通知
    /// </summary>
    /// <typeparam name="T">List内の型.</typeparam>
    public class ExtendObservableCollection<T>
        : ObservableCollection<T>
    {
        /// <summary>
        /// このコレクションに指定されたコレクションの複数要素を追加する
        /// </summary>
        /// <param name="collection">この コレクションに要素を挿入するコレクションを指定します. </param>
        public void AddRange(IEnumerable<T> collection)
        {
            // Adding to Items bypasses the per-item CollectionChanged, so bound views are not
            // refreshed once per row.
            foreach (var item in collection) {
                this.Items.Add(item);
            }
            // A single Reset tells listeners to re-read the whole list. It is raised even when the
            // input collection is empty.
            this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }
}/* end of file */
