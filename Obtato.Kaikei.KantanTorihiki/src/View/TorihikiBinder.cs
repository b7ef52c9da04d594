using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.KantanTorihiki.View
{
    /// <summary>
    /// 取引辞書の一覧。よく使う取引（ヒット回数の多い順）と、取引タイプごとのグループを見出し付きで並べる。
    /// 選んだ取引の ID は SelectedId（SelectedValue）に入る。見出しは選べない。
    /// </summary>
    public class TorihikiBinder : ListBox
    {
        /// <summary>
        /// よく使う取引に並べる数
        /// </summary>
        private const int FrequentCount = 5;

        public static readonly DependencyProperty TorihikiItemsSourceProperty =
            DependencyProperty.Register("TorihikiItemsSource", typeof(IEnumerable<TorihikiBinderEntity>), typeof(TorihikiBinder),
                new PropertyMetadata(null, OnListChanged));

        public static readonly DependencyProperty UseFrequentProperty =
            DependencyProperty.Register("UseFrequent", typeof(bool), typeof(TorihikiBinder),
                new PropertyMetadata(false, OnListChanged));

        public static readonly DependencyProperty SelectedIdProperty =
            DependencyProperty.Register("SelectedId", typeof(int?), typeof(TorihikiBinder),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedIdChanged));

        /// <summary>
        /// 一覧の作り直しや ID からの選択の間、選択の変化を ID に戻さない
        /// </summary>
        private bool _syncing;

        /// <summary>
        /// 取引辞書。差し替えてもバインドは残る。
        /// </summary>
        public IEnumerable<TorihikiBinderEntity> TorihikiItemsSource
        {
            get { return (IEnumerable<TorihikiBinderEntity>)GetValue(TorihikiItemsSourceProperty); }
            set { SetCurrentValue(TorihikiItemsSourceProperty, value); }
        }

        /// <summary>
        /// よく使う取引のグループを出すか
        /// </summary>
        public bool UseFrequent
        {
            get { return (bool)GetValue(UseFrequentProperty); }
            set { SetValue(UseFrequentProperty, value); }
        }

        /// <summary>
        /// 選ばれている取引の ID
        /// </summary>
        public int? SelectedId
        {
            get { return (int?)GetValue(SelectedIdProperty); }
            set { SetValue(SelectedIdProperty, value); }
        }

        /// <summary>
        /// 選ばれている取引の ID（SelectedId と同じ）
        /// </summary>
        public new int? SelectedValue
        {
            get { return SelectedId; }
            set { SelectedId = value; }
        }

        public bool HasFocus
        {
            get { return IsKeyboardFocusWithin; }
        }

        /// <summary>
        /// 離れるときの処理。一覧には閉じる部分がないので、何もしない。
        /// </summary>
        public void NotifyDeactivate()
        {
        }

        private static void OnListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TorihikiBinder)d).Rebuild();
        }

        private static void OnSelectedIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TorihikiBinder)d).SelectById();
        }

        private void Rebuild()
        {
            var items = new List<ITorihikiListItem>();
            var source = (TorihikiItemsSource ?? Enumerable.Empty<TorihikiBinderEntity>()).ToList();

            if (UseFrequent)
            {
                var frequent = source.Where(x => x.HitCount > 0).OrderByDescending(x => x.HitCount).Take(FrequentCount).ToList();
                if (frequent.Count > 0)
                {
                    items.Add(new TorihikiBinderGroupHeader("よく使う取引", frequent.Count));
                    foreach (var x in frequent)
                    {
                        var copy = new FrequentTorhikiBinderEntity();
                        x.CopyTo(copy);
                        items.Add(copy);
                    }
                }
            }

            AddGroup(items, source, TorihikiType.Shunyu, "収入");
            AddGroup(items, source, TorihikiType.Shishutsu, "支出");
            AddGroup(items, source, TorihikiType.Furikae, "振替");

            _syncing = true;
            try
            {
                ItemsSource = items;
            }
            finally
            {
                _syncing = false;
            }
            SelectById();
        }

        private static void AddGroup(List<ITorihikiListItem> items, List<TorihikiBinderEntity> source, TorihikiType type, string title)
        {
            var group = source.Where(x => x.TorihikiType == type).ToList();
            if (group.Count == 0)
            {
                return;
            }
            items.Add(new TorihikiBinderGroupHeader(title, group.Count));
            items.AddRange(group);
        }

        private void SelectById()
        {
            var current = SelectedItem as TorihikiBinderEntity;
            if (current != null && current.Id == SelectedId && Items.Contains(current))
            {
                return;
            }
            _syncing = true;
            try
            {
                SelectedItem = SelectedId == null ? null
                    : Items.OfType<TorihikiBinderEntity>().FirstOrDefault(x => x.Id == SelectedId);
                if (SelectedItem != null)
                {
                    ScrollIntoView(SelectedItem);
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            var entity = SelectedItem as TorihikiBinderEntity;
            if (!_syncing && entity != null)
            {
                SelectedId = entity.Id;
            }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // 見出しは選べない
            var container = element as ListBoxItem;
            if (container != null)
            {
                bool isHeader = item is TorihikiBinderGroupHeader;
                container.IsEnabled = !isHeader;
                container.Focusable = !isHeader;
            }
        }
    }
}
