/*
 * Groups input-check lists under a header and marks the step once it is complete. Children given
 * in XAML go into an inner StackPanel below a header ContentControl. IsExpanded toggles that
 * panel's visibility and raises a bubbling IsExpandedChanged routed event. On Loaded, the control
 * subscribes to each InputCheckList child, and their status or size changes recompute completion
 * to show or hide a check image at the top-left corner. Status changes are also passed on as
 * StatusChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// Sends XAML content into Children, that is, into the inner StackPanel, instead of replacing
    /// the Border's Child.
    /// </summary>
    [ContentProperty("Children")]
    public class StepExpander : Border
    {
        public static DependencyProperty IsExpandedProperty;
        public static readonly RoutedEvent IsExpandedChangedEvent;

        static StepExpander()
        {
            // Default true matches the panel's initial Visible state, so nothing needs toggling
            // until the value actually changes.
            IsExpandedProperty = DependencyProperty.Register(
                "IsExpanded",
                typeof(Boolean),
                typeof(StepExpander),
                new PropertyMetadata(
                    true,
                    new PropertyChangedCallback(IsExpandedPropertyChanged)));
            IsExpandedChangedEvent = EventManager.RegisterRoutedEvent(
                "IsExpandedChanged",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(StepExpander));
            // Loaded once in the static constructor and shared as the source of every instance's
            // image.
            completedImage = new BitmapImage(new Uri("pack://application:,,,/Obtato.Kaikei.Shotoku.UIModules.Navigation;component/Images/navi_sumi.png", UriKind.Absolute));
        }

        public StepExpander()
        {
            InitializeComponent();
            // Child subscriptions wait for Loaded because XAML adds children after the
            // constructor; only children present when Loaded fires get subscribed.
            this.Loaded += new RoutedEventHandler(StepExpander_Loaded);
        }

        #region プロパティ

        public bool IsExpanded
        {
            get { return (Boolean)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public object Header
        {
            get { return contentControl.Content; }
            set { contentControl.Content = value; }
        }

        public UIElementCollection Children
        {
            get { return stackPanel.Children; }
        }

        /// <summary>
        /// True only when at least one visible InputCheckList exists and every visible one reports
        /// IsListCompleted; hidden lists and other children are ignored. No visible lists gives
        /// false. With visible list A complete and list B incomplete, the loop stops at B and
        /// returns false.
        /// </summary>
        public bool IsStepCompleted
        {
            get
            {
                bool isNotEmpty = false;
                bool isAllCompleted = true;

                foreach (var child in stackPanel.Children)
                {
                    InputCheckList listChild = child as InputCheckList;
                    if (listChild != null && listChild.Visibility == Visibility.Visible)
                    {
                        isNotEmpty = true;
                        if (!listChild.IsListCompleted)
                        {
                            isAllCompleted = false;
                            break; // 1つでも入力されていないInputCheckListがあれば、入力されていないとする
                        }
                    }
                }
                return isNotEmpty && isAllCompleted;
            }
        }

        /// <summary>
        /// Counts visible InputCheckItem children in every InputCheckList. Unlike IsStepCompleted,
        /// it does not check the list's own Visibility, so Visible items inside a collapsed list
        /// still count.
        /// </summary>
        public int InputItemCount
        {
            get
            {
                int itemCount = 0;
                foreach (var child in stackPanel.Children)
                {
                    InputCheckList listChild = child as InputCheckList;
                    if (listChild != null)
                    {
                        foreach (var item in listChild.Children)
                        {
                            InputCheckItem itemChild = item as InputCheckItem;
                            if (itemChild != null && itemChild.Visibility == Visibility.Visible)
                            {
                                itemCount++;
                            }
                        }
                    }
                }
                return itemCount;
            }
        }
        #endregion

        #region イベント

        public event RoutedEventHandler IsExpandedChanged
        {
            add { AddHandler(IsExpandedChangedEvent, value); }
            remove { RemoveHandler(IsExpandedChangedEvent, value); }
        }

        /// <summary>
        /// Raised only after an InputCheckList status change, not on size changes or expansion.
        /// </summary>
        public event EventHandler StatusChanged;

        #endregion

        #region メソッド

        protected static void IsExpandedPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            StepExpander stepExpander = d as StepExpander;

            // Acts only on a real bool change, so setting the same value again neither toggles the
            // panel nor raises the event.
            if (stepExpander != null && e.NewValue is Boolean && e.OldValue is Boolean && (bool)e.NewValue != (bool)e.OldValue)
            {
                stepExpander.stackPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                stepExpander.RaiseIsExpandedChangedEvent();
            }
        }

        protected virtual void OnStatusChanged(EventArgs e)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, e);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// Row 0 holds the header and row 1 the children panel, both auto-sized. The image spans
        /// both rows and is added last, so it draws above them at the top-left at 27 by 26,
        /// collapsed until SetCompletedMark shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseGrid = new Grid();
            this.Child = baseGrid;
            // コントロール全体の外枠。見出しの外側です。

            this.baseGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            this.baseGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });


            // 見出し

            this.contentControl = new ContentControl()
            {
                Focusable = false,
            };
            this.baseGrid.Children.Add(contentControl);
            contentControl.SetValue(Grid.RowProperty, 0);


            // 見出しの下のメインのstackPanel

            this.stackPanel = new StackPanel
            {
                Width = Double.NaN,
                Height = Double.NaN,
                Orientation = Orientation.Vertical,
            };
            this.baseGrid.Children.Add(stackPanel);
            stackPanel.SetValue(Grid.RowProperty, 1);


            // チェックステップの可否を示す画像

            this.image = new Image()
            {
                Source = StepExpander.completedImage,
                Visibility = Visibility.Collapsed,
                Stretch=Stretch.Uniform,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top, 
                Width=27, Height=26,
            };

            this.baseGrid.Children.Add(image);
            image.SetValue(Grid.RowProperty, 0);
            image.SetValue(Grid.RowSpanProperty, 2);
        }

        /// <summary>
        /// Ends by evaluating the mark at once, so lists that are already complete show the image
        /// without waiting for a change.
        /// </summary>
        private void StepExpander_Loaded(object sender, EventArgs e)
        {
            foreach (var child in stackPanel.Children)
            {
                var item = child as InputCheckList;
                if (item != null)
                {
                    item.StatusChanged += new EventHandler(InputCheckList_StatusChanged);
                    item.ListSizeChanged += new SizeChangedEventHandler(InputCheckList_ListSizeChanged);
                }
            }
            //入力されている要素をチェックしてマークを設定する
            this.SetCompletedMark();
        }

        private void InputCheckList_StatusChanged(object sender, EventArgs e)
        {
            //要素が変更された場合にマークを設定する
            this.SetCompletedMark();
            OnStatusChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Recomputes the mark only; size changes do not raise StatusChanged.
        /// </summary>
        private void InputCheckList_ListSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.SetCompletedMark();
        }

        /// <summary>
        /// Runs a full IsStepCompleted scan on every call and shows the image exactly when it
        /// returns true.
        /// </summary>
        private void SetCompletedMark()
        {
            image.Visibility = IsStepCompleted
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        private void RaiseIsExpandedChangedEvent()
        {
            // Uses this control as the source, and the event bubbles to ancestors that handle
            // IsExpandedChanged.
            RoutedEventArgs args = new RoutedEventArgs(IsExpandedChangedEvent, this);
            this.RaiseEvent(args);
        }
        #endregion
        #region メンバ

        // 見出し部分
        Grid baseGrid;
        ContentControl contentControl;

        // その下の実体部分
        StackPanel stackPanel;
        private Image image;

        // 完了したときに見出しの左上に表示する画像
        private static BitmapImage completedImage;

        #endregion
    }
}
