using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// One entry of a step's input check list: a check box the user ticks once the item is
    /// entered. A change of its state bubbles up as StatusChanged.
    /// </summary>
    public class InputCheckItem : CheckBox
    {
        public static readonly RoutedEvent StatusChangedEvent = EventManager.RegisterRoutedEvent(
            "StatusChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(InputCheckItem));

        public event RoutedEventHandler StatusChanged
        {
            add { AddHandler(StatusChangedEvent, value); }
            remove { RemoveHandler(StatusChangedEvent, value); }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            RaiseEvent(new RoutedEventArgs(StatusChangedEvent, this));
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            RaiseEvent(new RoutedEventArgs(StatusChangedEvent, this));
        }
    }

    /// <summary>
    /// The input check list of a step: a header that folds the list and, under it, the panel
    /// written in XAML that holds the InputCheckItems.
    /// </summary>
    [ContentProperty("Content")]
    public class InputCheckList : Border
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
            "IsExpanded", typeof(bool), typeof(InputCheckList), new PropertyMetadata(true, IsExpandedPropertyChanged));

        public static readonly RoutedEvent IsExpandedChangedEvent = EventManager.RegisterRoutedEvent(
            "IsExpandedChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(InputCheckList));

        private readonly CheckBox header;
        private readonly ContentControl body;

        public InputCheckList()
        {
            var panel = new StackPanel();
            this.header = new CheckBox { Content = "入力チェックリスト", Focusable = false };
            this.header.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("IsExpanded") { Source = this, Mode = System.Windows.Data.BindingMode.TwoWay });
            this.body = new ContentControl { Focusable = false };
            panel.Children.Add(this.header);
            panel.Children.Add(this.body);
            this.Child = panel;

            this.body.SizeChanged += (s, e) => { if (this.ListSizeChanged != null) this.ListSizeChanged(this, e); };
            this.AddHandler(InputCheckItem.StatusChangedEvent, new RoutedEventHandler((s, e) => { if (this.StatusChanged != null) this.StatusChanged(this, EventArgs.Empty); }));
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public object Content
        {
            get { return this.body.Content; }
            set { this.body.Content = value; }
        }

        /// <summary>
        /// The items of the list: the panel's children that are InputCheckItems.
        /// </summary>
        public IEnumerable<UIElement> Children
        {
            get
            {
                var panel = this.body.Content as Panel;
                return panel == null ? Enumerable.Empty<UIElement>() : panel.Children.OfType<InputCheckItem>().Cast<UIElement>().ToList();
            }
        }

        /// <summary>
        /// True when the list shows at least one item and every shown item is checked.
        /// </summary>
        public bool IsListCompleted
        {
            get
            {
                var shown = this.Children.OfType<InputCheckItem>().Where(i => i.Visibility == Visibility.Visible).ToList();
                return shown.Count > 0 && shown.All(i => i.IsChecked == true);
            }
        }

        public event RoutedEventHandler IsExpandedChanged
        {
            add { AddHandler(IsExpandedChangedEvent, value); }
            remove { RemoveHandler(IsExpandedChangedEvent, value); }
        }

        /// <summary>
        /// An item was checked or unchecked.
        /// </summary>
        public event EventHandler StatusChanged;

        /// <summary>
        /// The list's size changed, as when items are shown or hidden.
        /// </summary>
        public event SizeChangedEventHandler ListSizeChanged;

        private static void IsExpandedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var list = (InputCheckList)d;
            list.body.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            list.RaiseEvent(new RoutedEventArgs(IsExpandedChangedEvent, list));
        }
    }
}
