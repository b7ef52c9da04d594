using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.KantanTorihiki.View
{
    /// <summary>
    /// 取引タイプ（収入・支出・振替）を選ぶコンボボックス
    /// </summary>
    public class TorihikiTypeSelector : ComboBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(TorihikiType), typeof(TorihikiTypeSelector),
                new FrameworkPropertyMetadata(TorihikiType.Shunyu, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public TorihikiTypeSelector()
        {
            Items.Add(new ComboBoxItem { Content = "収入", Tag = TorihikiType.Shunyu });
            Items.Add(new ComboBoxItem { Content = "支出", Tag = TorihikiType.Shishutsu });
            Items.Add(new ComboBoxItem { Content = "振替", Tag = TorihikiType.Furikae });
            SelectedValuePath = "Tag";
            SelectedValue = Value;
        }

        /// <summary>
        /// 選ばれている取引タイプ
        /// </summary>
        public TorihikiType Value
        {
            get { return (TorihikiType)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// フォーカスを持っているか、リストを開いているとき真
        /// </summary>
        public bool HasFocus
        {
            get { return IsKeyboardFocusWithin || IsDropDownOpen; }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedValue is TorihikiType)
            {
                Value = (TorihikiType)SelectedValue;
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TorihikiTypeSelector)d).SelectedValue = e.NewValue;
        }
    }
}
