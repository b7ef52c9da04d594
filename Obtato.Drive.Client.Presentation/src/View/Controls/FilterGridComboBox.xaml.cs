/*
 * Provides a drop-down filter control for picking a subset of IViewItem objects. Each item is
 * wrapped in a GridViewItemBase, and a "select all" node is put at the front. The wrappers feed a
 * ListCollectionView on PART_Main, filtered by SearchText and sorted by Order and then
 * DisplayName. Check state lives on the wrappers while the drop-down is open. Accept writes the
 * checked, visible items to SelectedItems, or null when every item is chosen. The SelectedItems
 * change callback then stores their keys in InternalSelectedKeys, rechecks the wrappers and builds
 * SelectedText. Cancel and a later ItemsSource change restore the checks from those saved keys,
 * and an empty key set means "all selected".
 */
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Interfaces;
using Obtato.Drive.Client.Model.Presentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// 絞込み用のGridComboBoxコントロール
    /// </summary>
    public partial class FilterGridComboBox : UserControl
    {
        #region DependencyProperty

        #region ItemsSource
        /// <summary>
        /// フィルタ対象リスト
        /// </summary>
        public IEnumerable<IViewItem> ItemsSource
        {
            get { return (IEnumerable<IViewItem>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// ItemsSource変更時処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="args">状態</param>
        private static void ItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // コントロールを取得する
            FilterGridComboBox control = sender as FilterGridComboBox;
            if (control == null)
            {
                return;
            }

            // フィールドの初期化
            control.InitializeItemsSource(args.NewValue as IEnumerable<IViewItem>);

            // フィルタ・ソートを更新する
            control.RefreshCollectionView();
        }

        /// <summary>
        /// フィルタ対象リスト
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable<IViewItem>), typeof(FilterGridComboBox), new PropertyMetadata(null, ItemsSourcePropertyChanged));
        #endregion ItemsSource

        #region SelectedText
        /// <summary>
        /// 選択アイテムテキスト
        /// </summary>
        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }

        /// <summary>
        /// SelectedText変更時処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="args">状態</param>
        private static void SelectedTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// 選択アイテムテキスト
        /// </summary>
        public static readonly DependencyProperty SelectedTextProperty = DependencyProperty.Register("SelectedText", typeof(string), typeof(FilterGridComboBox), new UIPropertyMetadata(null, SelectedTextPropertyChanged));
        #endregion SelectedText

        #region SearchText
        /// <summary>
        /// 検索テキスト
        /// </summary>
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// SearchText変更時処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="args">状態</param>
        private static void SearchTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // コントロールを取得する
            FilterGridComboBox control = sender as FilterGridComboBox;
            if (control == null)
            {
                return;
            }

            // フィルタを更新する
            control.RefreshCollectionView();
        }

        /// <summary>
        /// 検索テキスト
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(FilterGridComboBox), new UIPropertyMetadata(null, SearchTextPropertyChanged));
        #endregion SearchText

        #region SelectedItems
        /// <summary>
        /// 選択アイテムリスト
        /// </summary>
        public IEnumerable<IViewItem> SelectedItems
        {
            get { return (IEnumerable<IViewItem>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// SelectedItems変更時処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="args">状態</param>
        private static void SelectedItemsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // コントロールを取得する
            FilterGridComboBox control = sender as FilterGridComboBox;
            if (control == null)
            {
                return;
            }

            // フィールドを初期化する
            control.InternalSelectedKeys = new HashSet<string>();

            // 選択リストを取得する
            IEnumerable<IViewItem> selectedItems = args.NewValue as IEnumerable<IViewItem>;

            // 選択リストがnullの場合、全選択する
            if (selectedItems == null)
            {
                // Null is how Accept reports "all items chosen", so every real item is checked
                // again. The select-all node is skipped by GetAllItems. Clearing SearchText fires
                // SearchTextPropertyChanged, which refreshes the filter.
                foreach (GridViewItemBase<IViewItem> item in control.GetAllItems)
                {
                    item.IsSelected = true;
                }
                control.SelectedText = null;
                control.SearchText = null;
                return;
            }

            // 選択リストを退避する
            control.InternalSelectedKeys = new HashSet<string>(selectedItems.Where(d => !string.IsNullOrEmpty(d.Key)).Select(d => d.Key));

            // 選択項目をチェックする
            foreach (GridViewItemBase<IViewItem> item in control.GetAllItems)
            {
                item.IsSelected = control.InternalSelectedKeys.Contains(item.BaseModel.Key);
            }

            // テキストボックスに表示する選択済項目を更新する
            control.SelectedText = selectedItems.FirstOrDefault()?.DisplayName + (selectedItems.Skip(1).Any() ? " 他" : "");
        }

        /// <summary>
        /// 選択アイテムリスト
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IEnumerable<IViewItem>), typeof(FilterGridComboBox), new UIPropertyMetadata(null, SelectedItemsPropertyChanged));
        #endregion SelectedItems

        #region Watermark
        /// <summary>
        /// Watermark
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// ウォーターマーク
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(FilterGridComboBox), new PropertyMetadata("入力またはプルダウンで選択してください"));
        #endregion Watermark

        #region IsSearchBoxVisible
        /// <summary>
        /// 絞込みボックスの表示有無
        /// </summary>
        public bool IsSearchBoxVisible
        {
            get { return (bool)GetValue(IsSearchBoxVisibleProperty); }
            set { SetValue(IsSearchBoxVisibleProperty, value); }
        }

        /// <summary>
        /// 絞込みボックスの表示有無
        /// </summary>
        public static readonly DependencyProperty IsSearchBoxVisibleProperty = DependencyProperty.Register("IsSearchBoxVisible", typeof(bool), typeof(FilterGridComboBox), new PropertyMetadata(true));
        #endregion IsSearchBoxVisible

        #endregion DependencyProperty

        #region RelayCommand

        /// <summary>
        /// 選択コマンド
        /// </summary>
        public ICommand AcceptCommand { get; }

        /// <summary>
        /// 取消コマンド
        /// </summary>
        public ICommand CancelCommand { get; }

        #endregion RelayCommand

        #region Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FilterGridComboBox()
        {
            this.InitializeComponent();
            // コマンドの初期化
            this.AcceptCommand = new DelegateCommand(this.Accept);
            this.CancelCommand = new DelegateCommand<object>(this.Cancel);
        }

        /// <summary>
        /// 表示対象アイテムソース管理
        /// </summary>
        private IEnumerable<GridViewItemBase<IViewItem>> InternalItemsSource { get; set; }

        /// <summary>
        /// 表示対象アイテムの全項目を取得する
        /// </summary>
        private IEnumerable<GridViewItemBase<IViewItem>> GetAllItems
        {
            // Lazily yields the real items and skips the select-all node. It reads
            // InternalItemsSource on each enumeration and yields nothing before the first
            // initialisation.
            get
            {
                // 全選択ノードを除外する
                foreach (var item in InternalItemsSource ?? Enumerable.Empty<GridViewItemBase<IViewItem>>())
                {
                    if (item is GridComboItemTopNode)
                    {
                        continue;
                    }
                    yield return item;
                }
                yield break;
            }
        }

        /// <summary>
        /// 選択アイテムキー管理
        /// </summary>
        private HashSet<string> InternalSelectedKeys = new HashSet<string>();
        #endregion Method

        #region Method_EventHandler

        /// <summary>
        /// Itemsの初期化を行う
        /// </summary>
        /// <param name="items">項目</param>
        private void InitializeItemsSource(IEnumerable<IViewItem> items)
        {
            // フィルタリストの変換
            var gridViewItems = (items ?? Enumerable.Empty<IViewItem>()).Select(f => {
                    var item = new GridViewItemBase<IViewItem>(f);
                    return item;
                }).ToList();

            // 全選択用ノードを追加する
            gridViewItems.Insert(0, new GridComboItemTopNode(SelectAllNode));

            // フィールドの退避
            this.InternalItemsSource = gridViewItems;

            // フィルタ対象リストの情報を更新する
            this.PART_Main.RootCollectionView = new ListCollectionView(gridViewItems);
            // The select-all node always passes. Objects that are not wrappers are hidden, and all
            // others go through ViewFilter.
            this.PART_Main.RootCollectionView.Filter = obj =>
            {
                // 全選択ノードは常に表示する
                if (obj is GridComboItemTopNode)
                {
                    return true;
                }
                var item = obj as GridViewItemBase<IViewItem>;
                if (item == null)
                {
                    return false;
                }
                return this.ViewFilter(item);
            };
            foreach (var sortDesc in this.ViewSort)
            {
                this.PART_Main.RootCollectionView.SortDescriptions.Add(sortDesc);
            }

            // 選択キーが退避されていればキーで選択し、なければ全選択する
            // 初期表示時は全て選択状態にしておく
            foreach (GridViewItemBase<IViewItem> item in gridViewItems)
            {
                // Example: with no saved keys every item is checked; with keys {"a"} only the item
                // whose Key is "a" is checked. The select-all node is in this loop too, but its
                // Key is a new GUID on every read, so it ends unchecked whenever keys are saved.
                item.IsSelected = !this.InternalSelectedKeys.Any() || this.InternalSelectedKeys.Contains(item.BaseModel.Key);
            }
        }

        /// <summary>
        /// 表示フィルタ
        /// </summary>
        /// <param name="item">表示対象アイテム</param>
        private bool ViewFilter(GridViewItemBase<IViewItem> item)
        {
            // 全選択用ノードは常に表示する
            if (item is GridComboItemTopNode)
            {
                item.IsVisible = true;
            }
            // 検索指定がなければ表示する
            else if (string.IsNullOrEmpty(this.SearchText))
            {
                item.IsVisible = true;
            }
            else
            {
                // 大文字・小文字を区別せずに検索する
                item.IsVisible = item.BaseModel.DisplayName.IndexOf(this.SearchText, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            return item.IsVisible;
        }

        /// <summary>
        /// 表示順ソート
        /// </summary>
        private IEnumerable<SortDescription> ViewSort
        {
            // The view sorts by Order ascending, then by the path "BaseModel.DisplayName"
            // ascending. The select-all node reports Order 0, so it sorts ahead of any item with a
            // higher Order.
            get
            {
                // 項目順にソートする
                yield return new SortDescription(nameof(GridComboItemTopNode.Order), ListSortDirection.Ascending);
                // 表示名でソートする
                yield return new SortDescription(nameof(GridComboItemTopNode.BaseModel) + "." + nameof(IViewItem.DisplayName), ListSortDirection.Ascending);
                yield break;
            }
        }

        /// <summary>
        /// 全選択を選択時処理
        /// </summary>
        /// <param name="isSelected"></param>
        private void SelectAllNode(bool isSelected)
        {
            foreach (var item in this.GetAllItems)
            {
                item.IsSelected = isSelected;
            }
        }

        /// <summary>
        /// コントロールの情報を更新する
        /// </summary>
        private void RefreshCollectionView()
        {
            // フィルタ・ソートを更新する
            this.PART_Main.RootCollectionView.Refresh();
        }

        /// <summary>
        /// 確定選択イベント
        /// </summary>
        private void Accept()
        {
            // 対象の選択アイテムを取得する
            var allItems = this.GetAllItems.ToList();
            // An item counts only if it is both checked and visible, so checked items hidden by
            // the search are left out. The count is compared against all items, hidden ones
            // included.
            var selectedItems = allItems.Where(d => d.IsSelected && d.IsVisible).Select(d => d.BaseModel).ToList();

            // 選択リストを取得する
            this.SelectedItems = selectedItems.Count == allItems.Count ? null : selectedItems;

            // ドロップダウンを閉じる
            this.PART_Main.IsDropDownOpen = false;
        }

        /// <summary>
        /// 取消選択イベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        private void Cancel(object sender)
        {
            // クリックされたコントロールがToggleButtonでありドロップダウンが開いている場合、取消処理を実行しない
            if (sender is ToggleButton && this.PART_Main.IsDropDownOpen)
            {
                return;
            }
            // Restores the checks saved by the last Accept. The empty-set branch matches the "null
            // SelectedItems means all" rule. SearchText is not cleared here.
            if (this.InternalSelectedKeys.Any())
            {
                // 選択前の状態に戻す
                foreach (GridViewItemBase<IViewItem> item in this.GetAllItems)
                {
                    item.IsSelected = this.InternalSelectedKeys.Contains(item.BaseModel.Key);
                }
            }
            else
            {
                // 初期表示時は全て選択状態にしておく
                foreach (GridViewItemBase<IViewItem> item in this.GetAllItems)
                {
                    item.IsSelected = true;
                }
            }

            // ドロップダウンを閉じる
            this.PART_Main.IsDropDownOpen = false;
        }
        #endregion Method_EventHandler
    }


    /// <summary>
    /// GridCombo-全項目の選択用アイテム
    /// </summary>
    class GridComboItemTopNode : GridViewItemBase<IViewItem>
    {
        #region Protected

        /// <summary>
        /// 選択変更イベント規定の実装。
        /// </summary>
        protected override void SelectedChanged()
        {
            // The callback runs before the base handling, so the real items are already updated
            // when base.SelectedChanged executes.
            this.CallbackAllSelectAct?.Invoke(this.IsSelected);
            base.SelectedChanged();
        }

        #endregion Protected

        #region Public

        public override int Order => 0;

        /// <summary>
        /// 全選択ノードコンストラクタ。
        /// </summary>
        /// <param name="callbackAllSelectAct"></param>
        public GridComboItemTopNode(Action<bool> callbackAllSelectAct):base(new GridViewItemTopNode())
        {
            this.CallbackAllSelectAct = callbackAllSelectAct;
        }

        /// <summary>
        /// 全選択アイテム・内部モデル
        /// </summary>
        internal class GridViewItemTopNode : IViewItem
        {
            /// <summary>
            /// 表示順
            /// </summary>
            public int Order { get; }

            /// <summary>
            /// 識別キー
            /// </summary>
            public string Key => $"{Guid.NewGuid()}";

            /// <summary>
            /// 表示名
            /// </summary>
            public string DisplayName => "(すべて選択)";
            public GridViewItemTopNode()
            {
            }
        }

        #endregion Public

        #region Private
        /// <summary>
        /// 選択コールバック
        /// </summary>
        private Action<bool> CallbackAllSelectAct;

        #endregion Private
    }
}
