using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Obtato.Kaikei.KantanTorihiki.View
{
    /// <summary>
    /// 勘定科目・補助科目の入力ボックス。入力した文字でサーチキーか科目名を探し、リストから選んだ科目の ID を
    /// SelectedValue に入れる。検索スタイルが Filtering なら合う科目だけを、Jumping なら全科目を出して最初に合う科目へ
    /// 移る。Enter、リストのクリック、または CommitSelection で確定し、Escape で元に戻す。
    /// </summary>
    public partial class KamokuBox : UserControl
    {
        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register("SelectedValue", typeof(int?), typeof(KamokuBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable<KamokuEntity>), typeof(KamokuBox),
                new PropertyMetadata(null, OnItemsSourceChanged));

        public static readonly DependencyProperty CategoriesProperty =
            DependencyProperty.Register("Categories", typeof(IEnumerable<KamokuEntity>), typeof(KamokuBox));

        public static readonly DependencyProperty ListHeightProperty =
            DependencyProperty.Register("ListHeight", typeof(double), typeof(KamokuBox), new PropertyMetadata(236d));

        public static readonly DependencyProperty SearchStyleProperty =
            DependencyProperty.Register("SearchStyle", typeof(KamokuSearchStyle), typeof(KamokuBox));

        public static readonly DependencyProperty MatchingTypeProperty =
            DependencyProperty.Register("MatchingType", typeof(CodeMatchingType), typeof(KamokuBox));

        public static readonly DependencyProperty DisplayPosProperty =
            DependencyProperty.Register("DisplayPos", typeof(CodeDisplayPos), typeof(KamokuBox));

        public static readonly DependencyProperty SearchKeyIndexProperty =
            DependencyProperty.Register("SearchKeyIndex", typeof(int), typeof(KamokuBox));

        public static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register("HasError", typeof(bool), typeof(KamokuBox));

        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register("FilterText", typeof(string), typeof(KamokuBox), new PropertyMetadata(string.Empty));

        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(KamokuBox));

        /// <summary>
        /// 選んだ科目を表示している間、入力として扱わない
        /// </summary>
        private bool _showing;

        public KamokuBox()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// 選ばれている科目の ID
        /// </summary>
        public int? SelectedValue
        {
            get { return (int?)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        public IEnumerable<KamokuEntity> ItemsSource
        {
            get { return (IEnumerable<KamokuEntity>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// 分類（大区分）のリスト。選ぶとその DaiKbn の科目だけを出す。null なら分類を出さない。
        /// </summary>
        public IEnumerable<KamokuEntity> Categories
        {
            get { return (IEnumerable<KamokuEntity>)GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }

        public double ListHeight
        {
            get { return (double)GetValue(ListHeightProperty); }
            set { SetValue(ListHeightProperty, value); }
        }

        public KamokuSearchStyle SearchStyle
        {
            get { return (KamokuSearchStyle)GetValue(SearchStyleProperty); }
            set { SetValue(SearchStyleProperty, value); }
        }

        public CodeMatchingType MatchingType
        {
            get { return (CodeMatchingType)GetValue(MatchingTypeProperty); }
            set { SetValue(MatchingTypeProperty, value); }
        }

        public CodeDisplayPos DisplayPos
        {
            get { return (CodeDisplayPos)GetValue(DisplayPosProperty); }
            set { SetValue(DisplayPosProperty, value); }
        }

        /// <summary>
        /// KamokuEntity.Keys のうちサーチキーとして使う位置
        /// </summary>
        public int SearchKeyIndex
        {
            get { return (int)GetValue(SearchKeyIndexProperty); }
            set { SetValue(SearchKeyIndexProperty, value); }
        }

        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// 入力中の検索文字列
        /// </summary>
        public string FilterText
        {
            get { return (string)GetValue(FilterTextProperty); }
            set { SetValue(FilterTextProperty, value); }
        }

        public bool HasFocus
        {
            get { return IsKeyboardFocusWithin || popup.IsOpen; }
        }

        /// <summary>
        /// 選んだ科目が変わると発生する
        /// </summary>
        public event RoutedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        #endregion

        /// <summary>
        /// リストで選んでいる科目を確定する。
        /// </summary>
        public void CommitSelection()
        {
            var item = kamokuList.SelectedItem as KamokuEntity;
            if (popup.IsOpen && item != null && item.IsSelectable)
            {
                SelectedValue = item.Id;
            }
            popup.IsOpen = false;
            ShowSelected();
        }

        /// <summary>
        /// 離れるときの処理。リストを閉じ、入力中の文字列を選んだ科目に戻す。
        /// </summary>
        public void NotifyDeactivate()
        {
            popup.IsOpen = false;
            ShowSelected();
        }

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (KamokuBox)d;
            box.ShowSelected();
            box.RaiseEvent(new RoutedEventArgs(SelectionChangedEvent, box));
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (KamokuBox)d;
            box.ShowSelected();
            box.UpdateList();
        }

        /// <summary>
        /// 選ばれている科目の名前を表示する
        /// </summary>
        private void ShowSelected()
        {
            var selected = (ItemsSource ?? Enumerable.Empty<KamokuEntity>())
                .FirstOrDefault(x => x.IsSelectable && x.Id == SelectedValue);
            _showing = true;
            try
            {
                textBox.Text = selected == null ? string.Empty : selected.Title;
                FilterText = string.Empty;
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>
        /// 分類と検索文字列からリストを作り、最初に合う科目を選ぶ
        /// </summary>
        private void UpdateList()
        {
            IEnumerable<KamokuEntity> items = ItemsSource ?? Enumerable.Empty<KamokuEntity>();
            var category = categoryList.SelectedItem as KamokuEntity;
            if (category != null)
            {
                items = items.Where(x => x.DaiKbn == category.DaiKbn);
            }
            string text = FilterText ?? string.Empty;
            if (text.Length > 0 && SearchStyle == KamokuSearchStyle.Filtering)
            {
                items = items.Where(x => Matches(x, text));
            }
            var list = items.ToList();
            kamokuList.ItemsSource = list;

            KamokuEntity first = text.Length > 0
                ? list.FirstOrDefault(x => Matches(x, text))
                : list.FirstOrDefault(x => x.IsSelectable && x.Id == SelectedValue);
            kamokuList.SelectedItem = first;
            if (first != null)
            {
                kamokuList.SetTopIndex(list.IndexOf(first));
            }
        }

        /// <summary>
        /// 選べる科目のサーチキーか科目名が検索文字列に合うか
        /// </summary>
        private bool Matches(KamokuEntity item, string text)
        {
            if (!item.IsSelectable)
            {
                return false;
            }
            string key = SearchKeyConverter.KeyAt(item.Keys, SearchKeyIndex);
            string title = item.Title ?? string.Empty;
            if (MatchingType == CodeMatchingType.Partial)
            {
                return key.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || title.Contains(text);
            }
            return key.StartsWith(text, StringComparison.OrdinalIgnoreCase) || title.StartsWith(text, StringComparison.Ordinal);
        }

        private void MoveSelection(int step)
        {
            var list = kamokuList.Items.OfType<KamokuEntity>().ToList();
            int index = list.IndexOf(kamokuList.SelectedItem as KamokuEntity);
            for (int i = index + step; i >= 0 && i < list.Count; i += step)
            {
                if (list[i].IsSelectable)
                {
                    kamokuList.SelectedItem = list[i];
                    kamokuList.ScrollIntoView(list[i]);
                    return;
                }
            }
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_showing || !textBox.IsKeyboardFocused)
            {
                return;
            }
            FilterText = textBox.Text;
            popup.IsOpen = true;
            UpdateList();
        }

        private void textBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!popup.IsKeyboardFocusWithin)
            {
                NotifyDeactivate();
            }
        }

        private void popup_Opened(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void categoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateList();
        }

        private void kamokuList_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var container = ItemsControl.ContainerFromElement(kamokuList, e.OriginalSource as DependencyObject) as ListBoxItem;
            if (container != null)
            {
                kamokuList.SelectedItem = container.DataContext;
                CommitSelection();
                textBox.Focus();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                case Key.Up:
                    if (!popup.IsOpen)
                    {
                        popup.IsOpen = true;
                    }
                    MoveSelection(e.Key == Key.Down ? 1 : -1);
                    e.Handled = true;
                    break;
                case Key.Return:
                    if (popup.IsOpen)
                    {
                        CommitSelection();
                        e.Handled = true;
                    }
                    break;
                case Key.Escape:
                    if (popup.IsOpen)
                    {
                        NotifyDeactivate();
                        e.Handled = true;
                    }
                    break;
                case Key.F4:
                    popup.IsOpen = !popup.IsOpen;
                    e.Handled = true;
                    break;
            }
            base.OnPreviewKeyDown(e);
        }
    }

    /// <summary>
    /// KamokuEntity.Keys と位置からサーチキーを取り出す
    /// </summary>
    public class SearchKeyConverter : IMultiValueConverter
    {
        internal static string KeyAt(IList<string> keys, int index)
        {
            if (keys == null || index < 0 || index >= keys.Count)
            {
                return string.Empty;
            }
            return keys[index] ?? string.Empty;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return KeyAt(values[0] as IList<string>, values[1] is int ? (int)values[1] : 0);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
