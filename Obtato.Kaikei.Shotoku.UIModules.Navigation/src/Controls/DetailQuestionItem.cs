/*
 * Builds a two-column question row in code: a 5:1 grid whose wider left column stacks the question
 * text, a hosoku panel and a collapsed ExpandText description, while the right column holds a
 * centred caption behind a one-pixel grey left border. Callers fill the text blocks through the
 * Inlines-returning properties after construction, which works only because the constructor has
 * already created every field they dereference. Each text block's Foreground follows its own
 * IsEnabled through the shared static converters, and the hosoku panel's visibility follows
 * IsUseHosoku.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    public class DetailQuestionItem : Navigation.Controls.QuestionItem
    {
        /// <summary>
        /// Converters are stateless and held statically, so every instance and every binding below
        /// shares the same objects.
        /// </summary>
        private static EnableToTextBrushConverter ettbc = new EnableToTextBrushConverter();
        private static QuestionItem.EnableHosokuColorConverter ehcc = new Navigation.Controls.QuestionItem.EnableHosokuColorConverter();

        /// <summary>
        /// Defaults to false, so the hosoku panel stays collapsed until a caller sets this to true.
        /// </summary>
        public static DependencyProperty IsUseHosokuProperty
               = DependencyProperty.Register("IsUseHosoku", typeof(bool), typeof(DetailQuestionItem),
               new PropertyMetadata(false));

        #region Menber Variables

        TextBlock questionText;

        ExpandText descriptionText;

        TextBlock itemCaptionText;

        TextBlock hosokuText;

        #endregion Member Variables

        public DetailQuestionItem()
        {

            InitializeComponent();
        }

        public System.Windows.Documents.InlineCollection Question
        {
            get { return this.questionText.Inlines; }
        }

        public object DescriptionHeader
        {
            get { return this.descriptionText.Header; }
            set { this.descriptionText.Header = value; }
        }

        public System.Windows.Documents.InlineCollection Description
        {
            get { return this.descriptionText.Inlines; }
        }

        public string DescriptionText
        {
            get
            {
                return this.descriptionText.Text;
            }
            set
            {
                this.descriptionText.Text = value;
            }
        }

        public System.Windows.Documents.InlineCollection ItemCaption
        {
            get { return this.itemCaptionText.Inlines; }
        }

        public bool IsUseHosoku
        {
            get { return (bool)GetValue(IsUseHosokuProperty); }
            set { SetValue(IsUseHosokuProperty, value); }
        }

        public System.Windows.Documents.InlineCollection Hosoku
        {
            get { return this.hosokuText.Inlines; }
        }

        private void InitializeComponent()
        {
            #region Grid

            Grid root = new Grid();
            this.Content = root;

            root.ColumnDefinitions.Add(
                    new ColumnDefinition()
                    {
                        Width = new GridLength(5, GridUnitType.Star)
                    });

            root.ColumnDefinitions.Add(
                            new ColumnDefinition()
                            {
                                Width = new GridLength(1, GridUnitType.Star)
                            });

            StackPanel questionPanel = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Margin = new System.Windows.Thickness(4),
            };
            root.Children.Add(questionPanel);
            questionPanel.SetValue(Grid.ColumnProperty, 0);

            // Question Text
            this.questionText = new TextBlock()
            {
                TextWrapping = System.Windows.TextWrapping.Wrap,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
            };
            this.questionText.SetBinding(TextBlock.ForegroundProperty,
                new Binding("IsEnabled")
                {
                    Converter = DetailQuestionItem.ettbc,
                    RelativeSource = System.Windows.Data.RelativeSource.Self,
                });
            questionPanel.Children.Add(this.questionText);

            // 補足
            Grid hosokuGrid = new Grid()
            {
                Visibility = System.Windows.Visibility.Collapsed,
            };
            questionPanel.Children.Add(hosokuGrid);
            hosokuGrid.SetBinding(UIElement.VisibilityProperty,
                new Binding("IsUseHosoku")
                {
                    Converter = new QuestionItem.VisibilityConverter(),
                    Source = this
                }); 

            Rectangle hosokuRect = new Rectangle()
            {
                Stroke = null,
                Fill = QuestionItem.EnableHosokuColorConverter.HosokuBackBrush,
                RadiusX = 4,
                RadiusY = 4,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };
            hosokuRect.SetBinding(Shape.FillProperty,
                new Binding("IsEnabled")
                {
                    Converter = DetailQuestionItem.ehcc,
                    RelativeSource = new RelativeSource(RelativeSourceMode.Self)
                });
            hosokuGrid.Children.Add(hosokuRect);

            this.hosokuText = new TextBlock()
            {
                Margin = new Thickness(2, 4, 2, 4),
                TextWrapping = TextWrapping.Wrap,
            };
            this.hosokuText.SetBinding(TextBlock.ForegroundProperty,
                new Binding("IsEnabled")
                {
                    Converter = DetailQuestionItem.ettbc,
                    RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                });
            hosokuGrid.Children.Add(this.hosokuText);

            // 説明文
            this.descriptionText = new ExpandText()
            {
                IsExpanded = false,
            };
            questionPanel.Children.Add(this.descriptionText);

            Border borderGrid = new Border()
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(153, 153, 153)),
                BorderThickness = new Thickness(1, 0, 0, 0),
            };
            root.Children.Add(borderGrid);
            borderGrid.SetValue(Grid.ColumnProperty, 1);

            Grid explanationGrid = new Grid();
            borderGrid.Child = explanationGrid;
            
            // 項目・説明
            this.itemCaptionText = new TextBlock()
            {
                TextWrapping = TextWrapping.Wrap,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
            this.itemCaptionText.SetBinding(TextBlock.ForegroundProperty,
                new Binding("IsEnabled")
                {
                    Converter = DetailQuestionItem.ettbc,
                    RelativeSource = System.Windows.Data.RelativeSource.Self,
                });
            explanationGrid.Children.Add(this.itemCaptionText);

            #endregion //Grid
        }
    }
}
