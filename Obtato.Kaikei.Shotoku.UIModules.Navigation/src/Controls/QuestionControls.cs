/*
 * Builds the WPF controls for a step-by-step question screen. NaviExpander is a custom panel that
 * stacks a header and its step children vertically, indented by a fixed left margin. It marks the
 * child selected by CursorIndex with a pointer cursor and two highlight rectangles, and moves the
 * cursor on when the selected StepExpander reports it is complete. QAListHeader and QuestionItem
 * form the header and rows of a two-column question/answer list whose first columns share a size
 * group so they line up. QuestionItem keeps its nullable Answer and a Yes/No radio-button pair in
 * step in both directions, raises a bubbling AnswerChanged event, and writes or reads its answer
 * as XML.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// NaviExpander
    /// </summary>
    public class NaviExpander : System.Windows.Controls.Panel
    {
        /// <summary>
        /// Defaults to true. A real change shows or collapses every step child and leaves the
        /// header, cursor and highlight elements alone.
        /// </summary>
        public static DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(NaviExpander), new PropertyMetadata(true, new PropertyChangedCallback(IsExpandedPropertyChanged)));

        /// <summary>
        /// Numbering counts the header as 0 and the step children as 1, 2, … in child order,
        /// skipping the internal elements. The default -1 matches nothing, so the cursor and
        /// highlights stay hidden. A change re-runs arrange.
        /// </summary>
        public static DependencyProperty CursorIndexProperty =
            DependencyProperty.Register("CursorIndex", typeof(int), typeof(NaviExpander), new FrameworkPropertyMetadata(-1) { AffectsArrange = true });

        /// <summary>
        /// Distance added below the selected item's top when placing the cursor.
        /// </summary>
        public static DependencyProperty CursorTopOffsetProperty =
            DependencyProperty.Register("CursorTopOffset", typeof(double), typeof(NaviExpander), new FrameworkPropertyMetadata(6.0) { AffectsArrange = true });

        /// <summary>
        /// STEPの縦線とStepExpanderの左側の余白
        /// </summary>
        private const double LeftOffset = 36;

        /// <summary>
        /// Loaded once and shared by all instances. The cursor's style is looked up from it by key.
        /// </summary>
        private static ResourceDictionary Resource = new ResourceDictionary() { Source = new Uri("pack://application:,,,/Obtato.Kaikei.Shotoku.UIModules.Navigation;component/Styles/Navi_yubi.xaml", UriKind.Absolute) };

        public NaviExpander()
        {
            // Must run first, because the properties, layout and Loaded handler all use the
            // internal elements it creates.
            InitializeComponent();

            Loaded += NaviExpander_Loaded;
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public object Header
        {
            // Not a dependency property. It reads and writes the internal content control
            // directly, so it cannot be a binding target.
            get { return contentControl.Content; }
            set { contentControl.Content = value; }
        }

        public int CursorIndex
        {
            get { return (int)GetValue(CursorIndexProperty); }
            set { SetValue(CursorIndexProperty, value); }
        }

        public double CursorTopOffset
        {
            get { return (double)GetValue(CursorTopOffsetProperty); }
            set { SetValue(CursorTopOffsetProperty, value); }
        }

        /// <summary>
        /// Acts only when both values are bools and they differ. Visibility is switched at once
        /// with no animation, and only on children present at that moment.
        /// </summary>
        protected static void IsExpandedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NaviExpander item = d as NaviExpander;
            if (item != null
                && e.NewValue is bool && e.OldValue is bool
                && (bool)e.NewValue != (bool)e.OldValue)
            {
                foreach (UIElement child in item.InternalChildren)
                {
                    if (!item.expectControls.Contains(child))
                    {
                        child.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Children are measured with LeftOffset taken off the width (clamped at zero). Their
        /// heights are summed and the widest width is kept, then LeftOffset is added back. Example:
        /// available 300 gives children 264; if the widest child wants 200, this returns 236.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            if (availableSize.Width > LeftOffset)
            {
                availableSize.Width -= LeftOffset;
            }
            else
            {
                availableSize.Width = 0;
            }

            var measureValue = new Size();

            // The header is measured even when it has no content. Collapsed children report zero
            // size, so a closed panel wants only the header's height.
            contentControl.Measure(availableSize);
            measureValue.Width = Math.Max(measureValue.Width, contentControl.DesiredSize.Width);
            measureValue.Height += contentControl.DesiredSize.Height;

            // The cursor and highlight rectangles are skipped here; they are only ever arranged.
            foreach (UIElement child in InternalChildren)
            {
                if (!this.expectControls.Contains(child))
                {
                    child.Measure(availableSize);
                    measureValue.Width = Math.Max(measureValue.Width, child.DesiredSize.Width);
                    measureValue.Height += child.DesiredSize.Height;
                }
            }
            measureValue.Width += LeftOffset;

            return measureValue;
        }

        /// <summary>
        /// Places the header and then each step child top to bottom, numbering them as CursorIndex
        /// does, and records the selected element and its top. It then places or hides the cursor
        /// and highlights according to IsExpanded, and returns finalSize unchanged.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var currentIndex = 0;
            var currentTop = 0.0;
            var cursorAttachElement = default(FrameworkElement);
            var attachCursorTop = 0.0;

            #region Content

            Rect arrageRect = GetArrageRectFromFrameworkElement(this.contentControl, finalSize);
            arrageRect.Y = currentTop;

            contentControl.Arrange(arrageRect);

            // Post-increment means the header is compared with 0 and the first step child with 1.
            if (this.CursorIndex == currentIndex++)
            {
                // When the header content is itself a FrameworkElement, its own alignment and
                // margin drive the highlight instead of those of the wrapping control.
                cursorAttachElement = (contentControl.Content as FrameworkElement) ?? contentControl;
                attachCursorTop = arrageRect.Top;
            }

            currentTop += arrageRect.Height;
            #endregion


            // Each child is cast to FrameworkElement, so every child added to this panel must
            // derive from it.
            foreach (FrameworkElement child in InternalChildren)
            {
                if (!this.expectControls.Contains(child))
                {
                    arrageRect = GetArrageRectFromFrameworkElement(child, finalSize);
                    arrageRect.Y = currentTop;
                    child.Arrange(arrageRect);
                    // Collapsed children still take an index and are arranged with zero height, so
                    // numbering stays the same while the panel is closed.
                    if (this.CursorIndex == currentIndex++)
                    {
                        cursorAttachElement = child;
                        attachCursorTop = arrageRect.Top;
                    }

                    currentTop += arrageRect.Height;
                }
            }

            // Stays null when CursorIndex matches no item (for example -1 or past the last step);
            // all three decorations are then hidden.
            if (cursorAttachElement != null)
            {
                if (IsExpanded)
                {
                    cursor.Visibility = Visibility.Visible;
                    // The cursor sits in the indent at x = 0, CursorTopOffset below the selected
                    // item's top. Example: an item at y = 40 with the default 6 puts the cursor at
                    // 46.
                    var cursorArrageRect = new Rect(new Point(0, attachCursorTop + CursorTopOffset), new Size());
                    cursor.Arrange(cursorArrageRect);

                    activeFocus1.Visibility = Visibility.Visible;
                    // The first highlight fills the whole panel to the right of the indent as a
                    // background.
                    activeFocus1.Arrange(new Rect(
                        new Point(LeftOffset, 0.0),
                        new Size(finalSize.Width - LeftOffset, finalSize.Height)));

                    // Counts the header (1 if it has content) plus the step children. The per-item
                    // highlight appears only when there are two or more items. Example: no header
                    // and one step gives 0 + 1 = 1, so it is collapsed.
                    if ((contentControl.Content != null ? 1 : 0)
                        + (InternalChildren.Count - this.expectControls.Length) > 1)
                    {
                        activeFocus2.Visibility = Visibility.Visible;
                        arrageRect = GetArrageRectFromFrameworkElement(cursorAttachElement, finalSize);
                        arrageRect.Y = attachCursorTop;
                        // Uses the selected element's own layout slot shrunk by its margin, so the
                        // highlight matches the visible element.
                        activeFocus2.Arrange(InflateMargin(arrageRect, cursorAttachElement.Margin));
                    }
                    else
                    {
                        //HeaderなしのままStepを一つだけにしているとき
                        this.activeFocus2.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // When closed, the cursor stays visible but moves to the header line (y =
                    // CursorTopOffset), whichever item is selected.
                    cursor.Visibility = Visibility.Visible;
                    var cursorArrageRect = new Rect(new Point(0, CursorTopOffset), new Size());
                    cursor.Arrange(cursorArrageRect);

                    this.activeFocus1.Visibility = Visibility.Collapsed;
                    this.activeFocus2.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                cursor.Visibility = Visibility.Collapsed;
                this.activeFocus1.Visibility = Visibility.Collapsed;
                this.activeFocus2.Visibility = Visibility.Collapsed;
            }

            return finalSize;
        }

        /// <summary>
        /// Chooses X and width from the element's HorizontalAlignment, then shifts right by
        /// LeftOffset; height is always the desired height. Example with width 300 and a 100-wide
        /// child: Center gives (300-100)/2 + 36 = 136, and Right gives 300-100-36 + 36 = 200,
        /// ending at the panel edge.
        /// </summary>
        private Rect GetArrageRectFromFrameworkElement(FrameworkElement element, Size finalSize)
        {
            var arrageRect = new Rect();
            switch (element.HorizontalAlignment)
            {
                case HorizontalAlignment.Center:
                    arrageRect.X = (finalSize.Width - element.DesiredSize.Width) / 2.0;
                    arrageRect.Width = element.DesiredSize.Width;
                    break;
                case HorizontalAlignment.Left:
                    arrageRect.X = 0;
                    arrageRect.Width = element.DesiredSize.Width;
                    break;
                case HorizontalAlignment.Right:
                    arrageRect.X = (finalSize.Width - element.DesiredSize.Width - LeftOffset);
                    arrageRect.Width = element.DesiredSize.Width;
                    break;
                case HorizontalAlignment.Stretch:
                    arrageRect.X = 0;
                    // Stretch fills the width left after the indent, clamped at zero.
                    arrageRect.Width = ((finalSize.Width > LeftOffset) ? (finalSize.Width - LeftOffset) : 0);
                    break;
            }

            arrageRect.X += LeftOffset;

            arrageRect.Height = element.DesiredSize.Height;

            return arrageRect;
        }

        /// <summary>
        /// Moves the rect in by the margin on each side and clamps the size at zero. Example:
        /// 100×20 with margin 5 on every side becomes origin (+5,+5) and size 90×10.
        /// </summary>
        private Rect InflateMargin(Rect rect, Thickness margin)
        {
            var value = rect;
            var marginLeftAndRight = margin.Left + margin.Right;
            var marginTopAndBottom = margin.Top + margin.Bottom;
            value.X += margin.Left;
            value.Y += margin.Top;
            value.Width = ((value.Width > marginLeftAndRight) ? (value.Width - marginLeftAndRight) : 0);
            value.Height = ((value.Height > marginTopAndBottom) ? (value.Height - marginTopAndBottom) : 0);

            return value;
        }

        private Control cursor;
        private ContentControl contentControl;
        private Rectangle activeFocus1;
        private Rectangle activeFocus2;
        /// <summary>
        /// Holds the four internal elements that step numbering, measuring and visibility toggling
        /// must skip.
        /// </summary>
        private object[] expectControls;

        /// <summary>
        /// Adds activeFocus1 first so it paints behind everything, then activeFocus2, the cursor
        /// (ZIndex 1 so it draws above the steps) and the header control. Children added later,
        /// such as from markup, come after these four.
        /// </summary>
        private void InitializeComponent()
        {
            this.activeFocus1 = new Rectangle()
            {
                Visibility = Visibility.Collapsed,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Stroke = null,
                Fill = new SolidColorBrush(Color.FromRgb(0xF2, 0xE1, 0xCF))    //242-225-207
            };
            this.Children.Add(activeFocus1);

            //StepExpanderが開いた時の、選択された項目にくる部分
            this.activeFocus2 = new Rectangle()
            {
                Visibility = Visibility.Collapsed,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Stroke = null,
                Fill = new SolidColorBrush(Color.FromRgb(0xF4, 0xD5, 0xB5)),  //244-213-181
            };
            this.Children.Add(activeFocus2);

            cursor = new System.Windows.Controls.Control() { Style = (Style)Resource["Navi_yubiStyle"] };
            var transGroup = new System.Windows.Media.TransformGroup();
            transGroup.Children.Add(new System.Windows.Media.ScaleTransform(0.78, 0.78));
            cursor.LayoutTransform = transGroup;
            cursor.SetValue(System.Windows.Controls.Panel.ZIndexProperty, 1);
            this.Children.Add(this.cursor);

            this.cursor.Visibility = Visibility.Collapsed;

            this.contentControl = new System.Windows.Controls.ContentControl() { Focusable = false };
            this.Children.Add(this.contentControl);

            this.expectControls = new object[] { this.cursor, this.contentControl, this.activeFocus1, this.activeFocus2 };
        }

        /// <summary>
        /// Removing the handler before adding it keeps it from doubling if Loaded fires more than
        /// once, for example after the panel is re-attached to the visual tree.
        /// </summary>
        private void NaviExpander_Loaded(object sender, EventArgs e)
        {
            foreach (UIElement child in InternalChildren)
            {
                if (!this.expectControls.Contains(child))
                {
                    var expander = child as StepExpander;
                    if (expander != null)
                    {
                        expander.StatusChanged -= StepExpander_StatusChanged;
                        expander.StatusChanged += StepExpander_StatusChanged;
                    }

                    if (!this.IsExpanded)
                    {
                        //ロード前にIsExpanded=falseとセットされていたら、ここで閉める 特にアニメは不要
                        child.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Advances CursorIndex by one only when the completed step is the one currently selected.
        /// Counting starts at 1 and only StepExpander children increase it, so it agrees with
        /// ArrangeOverride's numbering when every step child is a StepExpander. Moving past the
        /// last step yields an index that matches nothing, which hides the cursor.
        /// </summary>
        private void StepExpander_StatusChanged(object sender, EventArgs e)
        {
            var senderExpander = sender as StepExpander;
            if (senderExpander != null
                && senderExpander.IsStepCompleted)
            {
                var index = 1;
                foreach (var child in this.InternalChildren)
                {
                    if (child is StepExpander)
                    {
                        if (this.CursorIndex == index++)
                        {
                            if (child == sender)
                            {
                                this.CursorIndex = this.CursorIndex + 1;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A bordered header row: the fixed question caption followed by Description in the left
    /// column, and the answer caption in the right.
    /// </summary>
    [ContentProperty("Description")]
    public class QAListHeader : System.Windows.Controls.Border
    {
        private static Brush borderBrs = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99));

        public QAListHeader()
        {
            InitializeComponent();
        }
        private Grid root;

        public GridLength QuestionColumnWidth
        {
            // The first column is in shared size group "qaCol1", so inside a shared-size scope its
            // width is tied to the QuestionItem rows' first column.
            get { return root.ColumnDefinitions[0].Width; }
            set { root.ColumnDefinitions[0].Width = value; }
        }

        private ContentControl leftContent;

        public Object Description
        {
            get { return this.leftContent.Content; }
            set { this.leftContent.Content = value; }
        }

        private void InitializeComponent()
        {
            this.BorderBrush = borderBrs;
            BorderThickness = new Thickness(0, 1, 0, 1);

            var nonMarginAreaBackgroundBrs = new LinearGradientBrush()
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1),
            };
            nonMarginAreaBackgroundBrs.GradientStops.Add(new GradientStop(Color.FromRgb(0xDB, 0xE5, 0xF1), 0));
            nonMarginAreaBackgroundBrs.GradientStops.Add(new GradientStop(Color.FromRgb(0xB7, 0xCB, 0xE4), 1));

            root =new Grid() { Background = nonMarginAreaBackgroundBrs };
            Child = root;

            //下に敷いているQAlistHeaderとColumnサイズ違ったら見た目にも違和感出てしまうので
            root.ColumnDefinitions.Add(new ColumnDefinition() { SharedSizeGroup = "qaCol1" });
            root.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            var leftPanel = new StackPanel() { Orientation = Orientation.Horizontal };
            root.Children.Add(leftPanel);
            leftPanel.SetValue(Grid.ColumnProperty, 0);

            var leftPanelTextBlock = new TextBlock()
            {
                Text = "質問",
                Margin = new Thickness(8, 4, 8, 4),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };
            leftPanel.Children.Add(leftPanelTextBlock);

            leftContent = new ContentControl() { Focusable = false};
            leftPanel.Children.Add(leftContent);

            //-- Answer Text
            var rightPanelBorder = new Border()
            {
                BorderBrush = borderBrs,
                BorderThickness = new Thickness(1, 0, 0, 0),
            };
            root.Children.Add(rightPanelBorder);

            rightPanelBorder.SetValue(Grid.ColumnProperty, 1);
            var rightPanelTextBlock = new TextBlock()
            {
                Text = "回答",
                Margin = new Thickness(8, 4, 8, 4),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };
            rightPanelBorder.Child = rightPanelTextBlock;
        }
    }

    [ContentProperty("Content")]
    public class QuestionItem : System.Windows.Controls.Border
    {
        /// <summary>
        /// Bound two-way to the answer panel's IsEnabled. Setting it false disables only the radio
        /// buttons; the question content stays enabled.
        /// </summary>
        public static DependencyProperty IsAnswerOnlyEnabledProperty =
            DependencyProperty.Register("IsAnswerOnlyEnabled", typeof(bool), typeof(QuestionItem), new PropertyMetadata(true));

        /// <summary>
        /// The value is only forwarded by the change callback into the internal content control.
        /// </summary>
        public static DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(QuestionItem), new PropertyMetadata(null, new PropertyChangedCallback(ContentPropertyChanged)));

        /// <summary>
        /// null means no choice, true means Yes and false means No. Each change updates the radio
        /// buttons and raises AnswerChanged.
        /// </summary>
        public static DependencyProperty AnswerProperty =
            DependencyProperty.Register("Answer", typeof(bool?), typeof(QuestionItem), new PropertyMetadata(null, new PropertyChangedCallback(AnswerPropertyChanged)));


        /// <summary>
        /// Bubbles, so one handler on an ancestor hears answer changes from every row below it.
        /// </summary>
        public static readonly RoutedEvent AnswerChangedEvent = EventManager.RegisterRoutedEvent("AnswerChanged",
                    RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(QuestionItem));

        #region VisibilityConverter
        /// <summary>
        /// Yes/Noの選択肢があるかないかでVisibilityを変えるのに使う
        /// </summary>
        [ValueConversion(typeof(bool), typeof(Visibility))]
        protected class VisibilityConverter : IValueConverter
        {
            /// <summary>
            /// The value must be a bool; true gives Visible and false gives Collapsed.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if ((bool)value)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Only Visible maps back to true; Hidden and Collapsed both give false.
                return (Visibility)value == Visibility.Visible;
            }
        }
        #endregion

        #region EnableHosokuColorConverter
        /// <summary>
        /// 補足単独のQandAリストのOptionがEnable = falseのとき、背景を無効時の色に変える
        /// </summary>
        [ValueConversion(typeof(bool), typeof(Brush))]
        protected class EnableHosokuColorConverter : IValueConverter
        {
            public static readonly Brush HosokuBackBrush = new SolidColorBrush(Color.FromRgb(0xE9, 0xD3, 0xFF));
            public static readonly Brush DisabledHosokuBackBrush = new SolidColorBrush(Color.FromRgb(0xF3, 0xF4, 0xF4));

            /// <summary>
            /// false gives the disabled background and true the normal one. ConvertBack returns
            /// null, so this converter only works one way.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (!(bool)value)
                {
                    return DisabledHosokuBackBrush;
                }
                return HosokuBackBrush;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }

        #endregion

        #region Fields

        private const string YesCaption = "はい";
        private const string NoCaption = "いいえ";

        #endregion

        #region Constructor

        public QuestionItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public bool IsAnswerOnlyEnabled
        {
            get { return (bool)GetValue(IsAnswerOnlyEnabledProperty); }
            set { SetValue(IsAnswerOnlyEnabledProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public bool? Answer
        {
            get { return (bool?)GetValue(AnswerProperty); }
            set { SetValue(AnswerProperty, value); }
        }

        #endregion

        #region Events

        public event RoutedEventHandler AnswerChanged
        {
            add { AddHandler(AnswerChangedEvent, value); }
            remove { RemoveHandler(AnswerChangedEvent, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes an Answer child holding "True" or "False", which bool.Parse in Deserialize reads
        /// back. A null answer writes an empty QuestionItem element.
        /// </summary>
        public void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement("QuestionItem");
            if (this.Answer != null)
            {
                writer.WriteElementString("Answer", this.Answer.ToString());
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Acts only when the reader is on a QuestionItem start element; otherwise it reads
        /// nothing. An empty element sets Answer to null. A non-empty element with no Answer child
        /// leaves Answer as it was. Answer text other than a bool throws from bool.Parse.
        /// </summary>
        public void Deserialize(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element
                 && reader.LocalName == "QuestionItem")
            {
                if (!reader.IsEmptyElement)
                {
                    while (reader.Read()
                        && reader.NodeType != XmlNodeType.EndElement
                        && reader.LocalName != "QuestionItem")
                    {
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.LocalName == "Answer")
                        {
                            this.Answer = bool.Parse(reader.ReadString());
                        }
                    }
                }
                else
                {
                    this.Answer = null;
                }

                // Moves past the element so the caller's reader sits on the following node.
                reader.Read();
            }
        }


        /// <summary>
        /// Contentの値が変更された時の動作を定義します。
        /// </summary>
        protected static void ContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuestionItem item = d as QuestionItem;
            if (item != null)
            {
                if (e.NewValue != e.OldValue)
                {
                    item.contentControl.Content = e.NewValue;
                }
            }
        }

        /// <summary>
        /// Anserの値が変更された時の動作を定義します。
        /// </summary>
        protected static void AnswerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuestionItem item = d as QuestionItem;
            if (item != null)
            {
                // A change from the radio handler arrives with locked set; the buttons are already
                // correct, so only the event is raised. Otherwise the buttons are set under the
                // lock, so their Checked/Unchecked handlers do not write Answer back in the middle
                // of the update.
                if (((bool?)e.NewValue) != ((bool?)e.OldValue))
                {
                    if (item.locked)
                    {
                        item.RaiseAnswerChangedEvent();
                        return;
                    }

                    item.locked = true;
                    // For null both buttons end up unchecked, which code can do even though a user
                    // cannot.
                    item.yesRadio.IsChecked = ((bool?)e.NewValue) == true;
                    item.noRadio.IsChecked = ((bool?)e.NewValue) == false;
                    item.locked = false;

                    item.RaiseAnswerChangedEvent();
                }
            }
        }

        #endregion

        #region Other

        private Grid grid;
        private ContentControl contentControl;
        private Panel qandaPanel;

        private RadioButton yesRadio;
        private RadioButton noRadio;

        /// <summary>
        /// True while one side (Answer or the radio buttons) is updating the other.
        /// </summary>
        private bool locked;

        private void InitializeComponent()
        {

            this.BorderBrush = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99));
            this.BorderThickness = new Thickness(0, 0, 0, 1);

            grid = new Grid();
            this.Child = grid;
            grid.ColumnDefinitions.Add(new ColumnDefinition() { SharedSizeGroup = "qaCol1" });
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            //--- Question
            contentControl = new ContentControl() { Focusable = false, Width = double.NaN, Height = double.NaN, HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch };
            grid.Children.Add(contentControl);

            contentControl.SetValue(Grid.ColumnProperty, 0);

            //-- Answer --------------------------------------------------------------------------
            var answerPanel = new Border()
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99)),
                BorderThickness = new Thickness(1, 0, 0, 0),
            };

            grid.Children.Add(answerPanel);

            answerPanel.SetValue(Grid.ColumnProperty, 1);

            qandaPanel = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
            qandaPanel.SetBinding(IsEnabledProperty, new Binding("IsAnswerOnlyEnabled") { Source = this, Mode = BindingMode.TwoWay });
            answerPanel.Child = qandaPanel;

            yesRadio = new RadioButton() { Margin = new Thickness(6, 0, 6, 0), Content = YesCaption };
            yesRadio.Checked += Radio_CheckedChanged;
            yesRadio.Unchecked += Radio_CheckedChanged;
            qandaPanel.Children.Add(yesRadio);

            noRadio = new RadioButton() { Margin = new Thickness(6, 0, 6, 0), Content = NoCaption };
            noRadio.Checked += Radio_CheckedChanged;
            noRadio.Unchecked += Radio_CheckedChanged;
            qandaPanel.Children.Add(noRadio);
        }

        /// <summary>
        /// Runs on every check and uncheck, so one click can run it twice. Reading both buttons
        /// each time makes the final Answer depend only on their current state, and an unchanged
        /// Answer raises nothing.
        /// </summary>
        private void Radio_CheckedChanged(object sender, RoutedEventArgs e)
        {
            locked = true;
            if (yesRadio.IsChecked == true)
            {
                Answer = true;
            }
            else if (noRadio.IsChecked == true)
            {
                Answer = false;
            }
            else
            {
                Answer = null;
            }

            locked = false;
        }

        private void RaiseAnswerChangedEvent()
        {
            // This item is the event source, so a listener higher up can tell which row changed.
            RoutedEventArgs newArgs = new RoutedEventArgs(QuestionItem.AnswerChangedEvent, this);
            RaiseEvent(newArgs);
        }

        #endregion
    }

    /// <summary>
    /// Enableがfalseのときテキストの色をGrayTextBrushに変化させる
    /// </summary>
    [ValueConversion(typeof(bool), typeof(System.Windows.Media.Brush))]
    public class EnableToTextBrushConverter : IValueConverter
    {
        /// <summary>
        /// false gives the system gray-text brush and true the normal control-text brush; the value
        /// must be a bool.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!((bool)value))
            {
                return SystemColors.GrayTextBrush;
            }
            else
            {
                return SystemColors.ControlTextBrush;
            }
        }


        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Compares brush references, so only the exact ControlTextBrush instance maps back to
            // true.
            return (Brush)value == SystemColors.ControlTextBrush;
        }

    }
}
