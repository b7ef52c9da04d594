/*
 * A drop-down member filter that shows ShMgUserInfo entries as a checkable tree under a select-all
 * row, and publishes the checked members through SelectedItems, where null stands for every
 * member. Setting ItemsSource rebuilds the tree and its root collection view, then reapplies
 * SelectedItems; SearchText re-runs ViewFilter, which also records each row's visibility.
 * AcceptCommand turns the visible checked rows into SelectedItems, whose callback updates the
 * checks, the stored key set and SelectedText, while CancelCommand restores checks from that key
 * set. The select-all row and the member rows update each other through SelectAllNode and
 * SyncSelectAllRowWithMemberChecks, with _ignoreSelectAllCallback breaking the loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// FilterMemberComboBox.xaml の相互作用ロジック
    /// </summary>
    public partial class FilterMemberComboBox : UserControl
    {
        #region メンバ変数
        /// <summary>
        /// Select-all row of the current tree; null until ItemsSource is first set, and replaced on
        /// every rebuild.
        /// </summary>
        UserComboItemTopNode _selectAllItem;
        /// <summary>
        /// True only while SyncSelectAllRowWithMemberChecks sets the select-all row, so its
        /// callback does not push that value onto every member.
        /// </summary>
        bool _ignoreSelectAllCallback = false;
        #endregion

        #region プロパティ
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable<ShMgUserInfo>), typeof(FilterMemberComboBox),
            new PropertyMetadata(null, ItemsSourcePropertyChanged));

        public IEnumerable<ShMgUserInfo> ItemsSource
        {
            get { return (IEnumerable<ShMgUserInfo>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Any new ItemsSource, null included, rebuilds the tree from scratch, so checks held by
        /// the old nodes are lost and come back only from SelectedItems.
        /// </summary>
        private static void ItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var ctl = sender as FilterMemberComboBox;
            if (ctl == null) { return; }

            ctl.InitializeItemsSource(args.NewValue as IEnumerable<ShMgUserInfo>);
        }

        public static readonly DependencyProperty SelectedTextProperty = DependencyProperty.Register(
            "SelectedText", typeof(string), typeof(FilterMemberComboBox),
            new UIPropertyMetadata(null, SelectedTextPropertyChanged));

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }

        /// <summary>
        /// Nothing reacts to SelectedText changes; the text is written by ApplySelectedItemsToTree.
        /// </summary>
        private static void SelectedTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
            "SearchText", typeof(string), typeof(FilterMemberComboBox),
            new UIPropertyMetadata(null, SearchTextPropertyChanged));

        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// A new search term refreshes every view so the filter runs over the rows again.
        /// </summary>
        private static void SearchTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var c = sender as FilterMemberComboBox;
            if (c == null) { return; }

            c.RefreshCollectionView();
        }

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems", typeof(IEnumerable<ShMgUserInfo>), typeof(FilterMemberComboBox),
            new UIPropertyMetadata(null, SelectedItemsPropertyChanged));

        public IEnumerable<ShMgUserInfo> SelectedItems
        {
            get { return (IEnumerable<ShMgUserInfo>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Runs whenever SelectedItems changes, from a binding or from Accept, and mirrors it onto
        /// the checkboxes.
        /// </summary>
        private static void SelectedItemsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var c = sender as FilterMemberComboBox;
            if (c == null) { return; }

            var items = args.NewValue as IEnumerable<ShMgUserInfo>;
            c.ApplySelectedItemsToTree(items);
        }

        public System.Windows.Input.ICommand AcceptCommand { get; }
        public System.Windows.Input.ICommand CancelCommand { get; }
        #endregion

        #region 独自プロパティ
        IEnumerable<TreeViewItemBase<ShMgUserInfo>> InternalItemsSource { get; set; }
        /// <summary>
        /// Every member node, excluding the select-all row, with each subtree yielded children
        /// first: a member A with child B yields B, then A. It is lazy, so each enumeration walks
        /// the current tree again.
        /// </summary>
        IEnumerable<TreeViewItemBase<ShMgUserInfo>> GetAllItems
        {
            get
            {
                foreach (var item in InternalItemsSource ?? Enumerable.Empty<TreeViewItemBase<ShMgUserInfo>>())
                {
                    // 一番上の全て選択なら
                    if (item is UserComboItemTopNode)
                    {
                        continue;
                    }
                    foreach (var child in GetAllItemsChild(item))
                    {
                        yield return child;
                    }
                }
            }
        }

        IEnumerable<TreeViewItemBase<ShMgUserInfo>> GetAllItemsChild(TreeViewItemBase<ShMgUserInfo> item)
        {
            // A null OriginChildren counts as no children.
            foreach (var child in item.OriginChildren ?? new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase<ShMgUserInfo>>())
            {
                foreach (var child2 in GetAllItemsChild(child))
                {
                    yield return child2;
                }
            }
            yield return item;
        }

        #endregion

        #region プライベートメソッド
        private void ApplySelectedItemsToTree(IEnumerable<ShMgUserInfo> items)
        {
            // The key set is reset first, so a null selection leaves it empty, which Cancel reads
            // as all members.
            InternalSelectedUserKeys = new HashSet<long>();

            if (items == null)
            {
                // null は全選択なので、全部チェックをいれる
                foreach (var f in GetAllItems)
                {
                    f.IsSelected = true;
                }
            }
            else
            {
                InternalSelectedUserKeys = new HashSet<long>(items.Select(d => d.UserKey));
                foreach (var f in GetAllItems)
                {
                    // Matching is by UserKey, so a passed member checks the tree node with the
                    // same key even if it is a different object.
                    f.SetIsSelected(InternalSelectedUserKeys.Contains(f.BaseModel.UserKey));
                }

                // For DisplayName X followed by one more item this gives 選択中：X 他; a single item
                // drops the suffix, and an empty list gives an empty string.
                var text = items.FirstOrDefault()?.DisplayName + (items.Skip(1).Any() ? " 他" : "");
                text = string.IsNullOrEmpty(text) ? "" : "選択中：" + text;
                // Setting null first forces a property change, so bindings are notified even when
                // the new text equals the old one.
                this.SelectedText = null;
                this.SelectedText = text;
            }

            // Selecting everything also clears the displayed text and the search term.
            if (items == null)
            {
                this.SelectedText = null;
                this.SearchText = null;
            }
            SyncSelectAllRowWithMemberChecks();
        }

        /// <summary>先頭の「すべて選択」チェックを、全メンバー行のチェック状態から再計算する。</summary>
        private void SyncSelectAllRowWithMemberChecks()
        {
            if (_selectAllItem == null)
            {
                return;
            }

            // An empty tree counts as all selected.
            var all = GetAllItems.ToList();
            _ignoreSelectAllCallback = true;
            _selectAllItem.IsSelected = all.Count == 0 || all.All(m => m.IsSelected);
            _ignoreSelectAllCallback = false;
        }

        /// <summary>
        /// UserKeys of the last applied SelectedItems; empty after a null selection. Cancel
        /// restores checks from it.
        /// </summary>
        HashSet<long> InternalSelectedUserKeys = new HashSet<long>();
        #endregion

        public FilterMemberComboBox()
        {
            InitializeComponent();

            // Both commands are get-only properties, so they are built once here.
            this.AcceptCommand = new DelegateCommand(Accept);
            this.CancelCommand = new DelegateCommand<object>(Cancel);
        }

        /// <summary>
        /// Each member becomes a MemberComboTreeItem that builds its children and receives
        /// ViewFilter and ViewSort; the select-all row is inserted at index 0 of the top level.
        /// </summary>
        private void InitializeItemsSource(IEnumerable<ShMgUserInfo> items)
        {
            var toplevel = (items ?? Enumerable.Empty<ShMgUserInfo>())
                .Select(f => new MemberComboTreeItem(null, f, true, null, null, ViewFilter, ViewSort)).ToList<TreeViewItemBase<ShMgUserInfo>>();

            _selectAllItem = new UserComboItemTopNode(SelectAllNode);
            toplevel.Insert(0, _selectAllItem);

            this.InternalItemsSource = toplevel;
            this.PART_Main.RootCollectionView = new ListCollectionView(toplevel);

            // ドロップダウン内リストに適用する場合
            this.PART_Main.RootCollectionView.Filter = (obj) =>
            {
                // The select-all row always passes the root filter; other rows are judged by
                // ViewFilter, and anything that is not a tree node is hidden.
                if (obj is UserComboItemTopNode)
                {
                    return true;
                }
                var item = obj as TreeViewItemBase<ShMgUserInfo>;
                if (item == null)
                {
                    return false;
                }
                return ViewFilter(item);
            };
            // Rows sort by Order, then user name, then ObtatoId; the select-all row reports Order
            // 0.
            foreach (var v in ViewSort)
            {
                this.PART_Main.RootCollectionView.SortDescriptions.Add(v);
            }

            // Checks on the new nodes come from the current SelectedItems, so a selection bound
            // before ItemsSource still applies.
            ApplySelectedItemsToTree(this.SelectedItems);
        }

        /// <summary>
        /// Writes IsVisible as well as returning it, so each row keeps the result of the last
        /// filter pass, which Accept relies on. The match is a case-insensitive substring test on
        /// UserName or ObtatoId.
        /// </summary>
        bool ViewFilter(TreeViewItemBase<ShMgUserInfo> item)
        {
            bool Contains()
            {
                // Throws if UserName or ObtatoId is null; the caller only reaches it when
                // SearchText is non-empty.
                return item.BaseModel.UserName.IndexOf(this.SearchText, StringComparison.OrdinalIgnoreCase) >= 0
                    || item.BaseModel.ObtatoId.IndexOf(this.SearchText, StringComparison.OrdinalIgnoreCase) >= 0;
            };

            if (item is UserComboItemTopNode)
            {
                // 一番上の全て選択なら
                item.IsVisible = true;
            }
            else if(string.IsNullOrEmpty(this.SearchText))
            {
                item.IsVisible = true;
            }
            else
            {
                item.IsVisible = Contains();
            }
            return item.IsVisible;
        }

        /// <summary>
        /// Creates new SortDescription values on each enumeration.
        /// </summary>
        private IEnumerable<SortDescription> ViewSort
        {
            get
            {
                yield return new SortDescription("Order", ListSortDirection.Ascending);
                yield return new SortDescription("BaseModel.UserName", ListSortDirection.Ascending);
                yield return new SortDescription("BaseModel.ObtatoId", ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Called when the select-all row's selection changes; copies that state onto every member
        /// unless the change came from SyncSelectAllRowWithMemberChecks.
        /// </summary>
        private void SelectAllNode(bool isSelected)
        {
            if (_ignoreSelectAllCallback)
            {
                return;
            }

            foreach (var f in GetAllItems)
            {
                f.IsSelected = isSelected;
            }
        }

        /// <summary>
        /// Child views are refreshed before the root view, so filtering runs again on every level
        /// and updates IsVisible.
        /// </summary>
        void RefreshCollectionView()
        {
            foreach (var f in GetAllItems)
            {
                f.Children.Refresh();
            }
            this.PART_Main.RootCollectionView.Refresh();
        }

        void Accept()
        {
            var all = GetAllItems.ToList();
            // Only rows both checked and visible count, so a search narrows what is accepted. With
            // 5 members and 2 checked and visible, SelectedItems gets those 2; with 0 or all 5 it
            // becomes null, meaning all members.
            var selected = all.Where(d => d.IsSelected && d.IsVisible).Select(d => d.BaseModel).ToList();
            if (selected.Count == 0 || selected.Count == all.Count)
            {
                // Assigning SelectedItems runs ApplySelectedItemsToTree when the value changes,
                // which refreshes the stored keys and SelectedText.
                this.SelectedItems = null;
            }
            else
            {
                this.SelectedItems = selected;
            }

            this.PART_Main.IsDropDownOpen = false;
            new Logger().Info($"アクセス権一覧を対象メンバーで絞り込みました。");
        }

        void Cancel(object sender)
        {
            // A ToggleButton sender while the drop-down is open does nothing, leaving the
            // drop-down open with its pending checks.
            if(sender is ToggleButton && this.PART_Main.IsDropDownOpen)
            {
                return;
            }

            // Uncommitted checks are discarded: nodes return to the last applied keys, or all
            // become checked when no keys are stored.
            if (InternalSelectedUserKeys.Any())
            {
                foreach (var item in GetAllItems)
                {
                    item.SetIsSelected(InternalSelectedUserKeys.Contains(item.BaseModel.UserKey));
                }
            }
            else
            {
                foreach (var f in GetAllItems)
                {
                    f.IsSelected = true;
                }
            }

            // Member checks have just changed, so the select-all row is recomputed from them.
            SyncSelectAllRowWithMemberChecks();

            this.PART_Main.IsDropDownOpen = false;
        }
    }
}
