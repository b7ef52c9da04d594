/*
 * Builds three code-only question row controls on QuestionItem that differ only in which text
 * parts they stack in the left column. Each constructor calls InitializeComponent, which creates a
 * two-column grid as Content and fills the element fields. Every public property forwards straight
 * to one of those child elements, so nothing is stored on the control itself. The left column
 * holds the question text and, by variant, a supplement panel and zero to three ExpandText
 * descriptions. The right column holds the item caption behind a thin left border, and text
 * colours follow the enabled state through converters kept in static fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// Variant that stacks the question, a supplement box governed by IsUseHosoku, and two
    /// collapsible descriptions, in that order.
    /// </summary>
    public class DetailQuestionItem2 : QuestionItem
    {
        /// <summary>
        /// Assigned only in InitializeComponent, which the constructor runs, so the properties
        /// below can be used right after construction.
        /// </summary>
        TextBlock questionText;

        ExpandText descriptionText;
        ExpandText descriptionText2;
        TextBlock itemCaptionText;
        
        private TextBlock hosokuText;

        public DetailQuestionItem2()
            : base()
        {
            InitializeComponent();
        }

        // Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls.InputCheckItem
        // が使用しているプロパティです。

        #region プロパティ

        #region gridView①～②
        // ①～② 初期値は「Questionプロパティ」
        public InlineCollection Question
        {
            // Get-only, so callers add inlines to the returned collection rather than replacing
            // it.
            get { return questionText.Inlines; }
        }

        // ③～⑤ 初期値は「Descriptionプロパティ」
        public object DescriptionHeader
        {
            // Forwards to the first ExpandText, so reading it returns whatever that element
            // currently holds.
            get { return descriptionText.Header; }
            set { descriptionText.Header = value; }
        }

        public InlineCollection Description
        {
            get { return descriptionText.Inlines; }
        }

        public string DescriptionText
        {
            get { return this.descriptionText.Text; }
            set { this.descriptionText.Text = value; }
        }

        // ⑥～⑧ 初期値は「Description2プロパティ」
        public object DescriptionHeader2
        {
            get { return descriptionText2.Header; }
            set { descriptionText2.Header = value; }
        }

        public InlineCollection Description2
        {
            get { return descriptionText2.Inlines; }
        }

        public string DescriptionText2
        {
            get { return this.descriptionText2.Text; }
            set { this.descriptionText2.Text = value; }
        }

        // ⑨ 初期値は「ItemCaptionプロパティ」
        public InlineCollection ItemCaption
        {
            get { return itemCaptionText.Inlines; }
        }
        #endregion

        #region 補足
        // ⑩ 補足
        /// <summary>
        /// 補足を使用するか
        /// </summary>
        public bool IsUseHosoku
        {
            get { return (bool)GetValue(IsUseHosokuProperty); }
            set { SetValue(IsUseHosokuProperty, value); }
        }

        /// <summary>
        /// Default false. The supplement grid's Visibility is bound to this property through a
        /// VisibilityConverter, so changing it at run time updates that grid without rebuilding the
        /// layout.
        /// </summary>
        public static DependencyProperty IsUseHosokuProperty = DependencyProperty.Register("IsUseHosoku", typeof(bool), typeof(DetailQuestionItem2), new PropertyMetadata(false));

        // 補足
        /// <summary>
        /// 補足
        /// </summary>
        public InlineCollection Hosoku
        {
            // Inlines added here render in the supplement TextBlock, which sits over a rounded
            // rectangle whose fill follows IsEnabled.
            get { return hosokuText.Inlines; }
        }
        #endregion

        #endregion


        #region プライベート

        /// <summary>
        /// Static, so one converter instance serves every DetailQuestionItem2 binding.
        /// </summary>
        private static EnableToTextBrushConverter ettbc = new EnableToTextBrushConverter();
        private static Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls.QuestionItem.EnableHosokuColorConverter ehcc = new Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls.QuestionItem.EnableHosokuColorConverter();

        /// <summary>
        /// Star widths split the control 5:1, so a 600 px wide item gets 500 px for the display
        /// area and 100 px for the caption. The supplement grid's local Collapsed value and the
        /// rectangle's preset fill are both replaced by the bindings set right after them.
        /// RelativeSource Self makes each element read its own IsEnabled, which follows this
        /// control's enabled state.
        /// </summary>
        private void InitializeComponent()
        {
            var baseGrid = new Grid();
            Content = baseGrid;
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5, GridUnitType.Star) }); //表示エリア
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }); //項目の位置

            // 表示エリアの外枠
            var internalGrid = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Margin = new Thickness(4),
            };
            baseGrid.Children.Add(internalGrid);
            internalGrid.SetValue(Grid.ColumnProperty, 0);
            {
                this.questionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                };
                questionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem2.ettbc });
                internalGrid.Children.Add(questionText);

                // 補足欄
                var grid = new Grid()
                {
                    Visibility = Visibility.Collapsed,
                };
                internalGrid.Children.Add(grid);
                grid.SetBinding(Grid.VisibilityProperty,
                    new Binding("IsUseHosoku") { Source = this, Converter = new VisibilityConverter() });

                var rect = new Rectangle()
                {
                    Stroke = null,
                    Fill = QuestionItem.EnableHosokuColorConverter.HosokuBackBrush,
                    RadiusX = 4,
                    RadiusY = 4,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                };
                rect.SetBinding(Rectangle.FillProperty,
                    new Binding("IsEnabled") { RelativeSource = new RelativeSource(RelativeSourceMode.Self), Converter = DetailQuestionItem2.ehcc });
                grid.Children.Add(rect);

                hosokuText = new TextBlock()
                {
                    Margin = new Thickness(2, 4, 2, 4),
                    TextWrapping = TextWrapping.Wrap,
                };
                hosokuText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = new RelativeSource(RelativeSourceMode.Self), Converter = DetailQuestionItem2.ettbc });
                grid.Children.Add(hosokuText);
                


                this.descriptionText = new ExpandText()
                {
                    IsExpanded = false,
                };
                internalGrid.Children.Add(this.descriptionText);

                this.descriptionText2 = new ExpandText()
                {
                    IsExpanded = false,
                };
                internalGrid.Children.Add(this.descriptionText2);
            }

            var border = new Border()
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99)),
                BorderThickness = new Thickness(1, 0, 0, 0),
            };
            baseGrid.Children.Add(border);
            border.SetValue(Grid.ColumnProperty, 1);
            {
                var captionGrid = new Grid();
                border.Child = captionGrid;

                this.itemCaptionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                itemCaptionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem2.ettbc });
                captionGrid.Children.Add(this.itemCaptionText);
            }
        }
        #endregion
    }

    /// <summary>
    /// Variant without the supplement box, stacking the question and three ExpandText descriptions;
    /// the caption numbering moves to ⑫.
    /// </summary>
    public class DetailQuestionItem3 : QuestionItem
    {
        TextBlock questionText;

        ExpandText descriptionText;
        ExpandText descriptionText2;
        ExpandText descriptionText3;
        TextBlock itemCaptionText;

        public DetailQuestionItem3()
            : base()
        {
            InitializeComponent();
        }

        #region プロパティ

        // ①～② 初期値は「Questionプロパティ」
        public InlineCollection Question
        {
            get { return questionText.Inlines; }
        }

        // ③～⑤ 初期値は「Descriptionプロパティ」
        public object DescriptionHeader
        {
            get { return descriptionText.Header; }
            set { descriptionText.Header = value; }
        }

        public InlineCollection Description
        {
            get { return descriptionText.Inlines; }
        }

        public string DescriptionText
        {
            get { return this.descriptionText.Text; }
            set { this.descriptionText.Text = value; }
        }

        // ⑥～⑧ 初期値は「Description2プロパティ」
        public object DescriptionHeader2
        {
            get { return descriptionText2.Header; }
            set { descriptionText2.Header = value; }
        }

        public InlineCollection Description2
        {
            get { return descriptionText2.Inlines; }
        }

        public string DescriptionText2
        {
            get { return this.descriptionText2.Text; }
            set { this.descriptionText2.Text = value; }
        }

        // ⑨～⑪ 初期値は「Description3プロパティ」
        public object DescriptionHeader3
        {
            get { return descriptionText3.Header; }
            set { descriptionText3.Header = value; }
        }

        public InlineCollection Description3
        {
            get { return descriptionText3.Inlines; }
        }

        public string DescriptionText3
        {
            get { return this.descriptionText3.Text; }
            set { this.descriptionText3.Text = value; }
        }

        // ⑫ 初期値は「ItemCaptionプロパティ」
        public InlineCollection ItemCaption
        {
            get { return itemCaptionText.Inlines; }
        }
        #endregion

        #region プライベート

        private static EnableToTextBrushConverter ettbc = new EnableToTextBrushConverter();

        /// <summary>
        /// Same 5:1 two-column layout as DetailQuestionItem2 without the supplement grid: question,
        /// then descriptions one to three, with the caption centred on the right.
        /// </summary>
        private void InitializeComponent()
        {
            var baseGrid = new Grid();
            Content = baseGrid;
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5, GridUnitType.Star) }); //表示エリア
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }); //項目の位置

            // 表示エリアの外枠
            var internalGrid = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Margin = new Thickness(4),
            };
            baseGrid.Children.Add(internalGrid);
            internalGrid.SetValue(Grid.ColumnProperty, 0);
            {
                this.questionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                };
                questionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem3.ettbc });
                internalGrid.Children.Add(questionText);

                this.descriptionText = new ExpandText()
                {
                    IsExpanded = false,
                };
                internalGrid.Children.Add(this.descriptionText);

                this.descriptionText2 = new ExpandText()
                {
                    IsExpanded = false,
                };
                internalGrid.Children.Add(this.descriptionText2);

                this.descriptionText3 = new ExpandText()
                {
                    IsExpanded = false,
                };
                internalGrid.Children.Add(this.descriptionText3);
            }

            var border = new Border()
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99)),
                BorderThickness = new Thickness(1, 0, 0, 0),
            };
            baseGrid.Children.Add(border);
            border.SetValue(Grid.ColumnProperty, 1);
            {
                var captionGrid = new Grid();
                border.Child = captionGrid;

                this.itemCaptionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                itemCaptionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem3.ettbc });
                captionGrid.Children.Add(this.itemCaptionText);
            }
        }
        #endregion
    }

    /// <summary>
    /// Minimal variant holding only the question text and the item caption.
    /// </summary>
    public class DetailQuestionItem0 : QuestionItem
    {
        TextBlock questionText;

        TextBlock itemCaptionText;
        
        public DetailQuestionItem0()
            : base()
        {
            InitializeComponent();
        }

        // Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls.InputCheckItem
        // が使用しているプロパティです。

        #region プロパティ

        // ①～② 初期値は「Questionプロパティ」
        public InlineCollection Question
        {
            get { return questionText.Inlines; }
        }


        // ⑨ 初期値は「ItemCaptionプロパティ」
        public InlineCollection ItemCaption
        {
            get { return itemCaptionText.Inlines; }
        }
        #endregion

        #region プライベート

        private static EnableToTextBrushConverter ettbc = new EnableToTextBrushConverter();

        private void InitializeComponent()
        {
            var baseGrid = new Grid();
            Content = baseGrid;
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5, GridUnitType.Star) }); //表示エリア
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }); //項目の位置

            // 表示エリアの外枠
            var internalGrid = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Margin = new Thickness(4),
            };
            baseGrid.Children.Add(internalGrid);
            internalGrid.SetValue(Grid.ColumnProperty, 0);
            {
                this.questionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                };
                questionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem0.ettbc });
                internalGrid.Children.Add(questionText);
            }

            var border = new Border()
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(0x99, 0x99, 0x99)),
                BorderThickness = new Thickness(1, 0, 0, 0),
            };
            baseGrid.Children.Add(border);
            border.SetValue(Grid.ColumnProperty, 1);
            {
                var captionGrid = new Grid();
                border.Child = captionGrid;

                this.itemCaptionText = new TextBlock()
                {
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                itemCaptionText.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("IsEnabled") { RelativeSource = RelativeSource.Self, Converter = DetailQuestionItem0.ettbc });
                captionGrid.Children.Add(this.itemCaptionText);
            }
        }
        #endregion
    }
}
