/*
 * A Border holding a two-row grid: row 0 is a styled CheckBox showing Header, and row 1 is a
 * rounded pale rectangle under a wrapping TextBlock whose content is exposed through Inlines and
 * Text. IsExpanded and the checkbox's IsChecked are bound together, two-way by default for
 * IsChecked, so clicking the box writes back to IsExpanded and setting IsExpanded moves the box.
 * The text's Visibility follows IsChecked, so collapsing hides the text. When the control becomes
 * disabled, OnPropertyChanged forces IsExpanded to false, which unchecks the box and hides the
 * text through the same binding chain.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// ExpandText
    /// 
    /// テキスト表示欄を展開・折りたたみ可能なコントロールです。
    /// </summary>
    [ContentProperty("Inlines")]
    public class ExpandText : Border
    {
        #region Static Field

        /// <summary>
        /// 説明文表示部の色を規定するブラシ
        /// </summary>
        private static readonly Brush DescriptionBackgroundBrush
            = new SolidColorBrush(Color.FromRgb(255, 255, 205));

        /// <summary>
        /// Default false wins at start-up: the checkbox is created with IsChecked = true, but the
        /// binding set right after replaces that local value with the converted IsExpanded, so the
        /// text starts hidden unless a caller sets IsExpanded to true.
        /// </summary>
        public static DependencyProperty IsExpandedProperty
                = DependencyProperty.Register("IsExpanded", typeof(Boolean),
                typeof(ExpandText), new PropertyMetadata(false));

        /// <summary>
        /// Has no default value, so the checkbox content is null until a Header is supplied.
        /// </summary>
        public static DependencyProperty HeaderProperty
                = DependencyProperty.Register("Header", typeof(Object),
                typeof(ExpandText));

        /// <summary>
        /// Loaded once for the type from a pack URI into the control's own assembly; it is read
        /// only to fetch the checkbox style, and "as Style" yields null when that entry is not a
        /// Style.
        /// </summary>
        private static ResourceDictionary Resource = new ResourceDictionary()
        {
            Source = new Uri(@"pack://application:,,,/Obtato.Kaikei.Shotoku.UIModules.Navigation;component/Styles/NaviStyle.xaml",
                UriKind.Absolute),
        };

        #endregion //Static Field

        #region Menber Fields

        /// <summary>
        /// 「▼ヒントを見る」用のテキスト・チェックボックス
        /// </summary>
        private CheckBox check;

        /// <summary>
        /// 説明文表示テキスト
        /// </summary>
        private TextBlock contentText;

        #endregion //Menber Fields

        public ExpandText()
        {
            InitializeComponent();
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Inlines is the ContentProperty, so child content written inside an ExpandText element in
        /// XAML lands directly in the description TextBlock.
        /// </summary>
        public System.Windows.Documents.InlineCollection Inlines
        {
            get { return this.contentText.Inlines; }
        }

        /// <summary>
        /// Setting Text replaces whatever Inlines the TextBlock held.
        /// </summary>
        public string Text
        {
            get { return this.contentText.Text; }
            set { this.contentText.Text = value; }
        }

        /// <summary>
        /// Acts only on the transition to disabled; re-enabling does not restore the previous
        /// expansion, so the user must expand again.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // EnableがFalseになったときはテキストを隠す。
            if (e.Property == UIElement.IsEnabledProperty
                && (Boolean)e.NewValue == false)
            {
                this.IsExpanded = false;
            }

            // The base call still runs for every property, so normal dependency-property handling
            // is unaffected by the override.
            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// Both rows are Auto-sized, so the control's height is the checkbox plus whatever the
        /// description row measures. The rectangle and the text share row 1, so the rectangle
        /// paints behind the text as its background.
        /// </summary>
        private void InitializeComponent()
        {
            #region Grid

            Grid root = new Grid();
            this.Child = root;

            root.RowDefinitions.Add(
                    new RowDefinition()
                    {
                        Height = new GridLength(1, GridUnitType.Auto)
                    });

            root.RowDefinitions.Add(
                            new RowDefinition()
                            {
                                Height = new GridLength(1, GridUnitType.Auto)
                            });

            // ▼ヒントを見る
            this.check = new CheckBox()
            {
                IsChecked = true,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                Style = ExpandText.Resource["NaviExpandTextCheckStyle"] as Style,
                Margin = new System.Windows.Thickness(0, 4, 4, 4),
            };
            this.check.SetBinding(CheckBox.IsCheckedProperty,
                new Binding("IsExpanded")
                {                    
                    Source = this,
                    Converter = new BooleanConverter(),
                });
            this.check.SetBinding(ContentControl.ContentProperty,
                new Binding("Header")
                {
                    Source = this,
                });
            root.Children.Add(this.check);
            this.check.SetValue(Grid.RowProperty, 0);

            // 説明文部
            Rectangle rect = new Rectangle()
            {
                Stroke = null,
                Fill = ExpandText.DescriptionBackgroundBrush,
                RadiusX = 4,
                RadiusY = 4,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };

            root.Children.Add(rect);
            rect.SetValue(Grid.RowProperty, 1);

            this.contentText = new TextBlock()
            {
                Margin = new Thickness(2, 4, 2, 4),
                TextWrapping = System.Windows.TextWrapping.Wrap,
            };
            this.contentText.SetBinding(TextBlock.ForegroundProperty,
                new Binding("IsEnabled")
                {
                    Converter = new EnableTextColorConverter(),
                    RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                });
            this.contentText.SetBinding(UIElement.VisibilityProperty,
                new Binding("IsChecked")
                {
                    Converter = new VisibilityConverter(),
                    Source = this.check,
                                        
                });
            root.Children.Add(this.contentText);
            this.contentText.SetValue(Grid.RowProperty, 1);

            #endregion //Grid
        }

        #region ValueConverters

        /// <summary>
        /// Only true maps to Visible; false and null (an indeterminate checkbox) both give
        /// Collapsed. ConvertBack returns true only for Visible.
        /// </summary>
        [ValueConversion(typeof(Nullable<Boolean>), typeof(Visibility))]
        private class VisibilityConverter : IValueConverter
        {
            /// <summary>
            ///   Nullable(Boolean)をVisiblityに変換します。
            /// </summary>
            /// <param name="value">Nullable(Boolean)</param>
            /// <param name="targetType">Visibility</param>
            /// <param name="parameter"></param>
            /// <param name="culture"></param>
            /// <returns>trueの場合はVisible。それ以外はCollapsed。</returns>
            public object Convert(object value,
                                    Type targetType,
                                    object parameter,
                                    System.Globalization.CultureInfo culture)
            {
                Nullable<Boolean> val = (Nullable<Boolean>)value;

                return (val == true) ? Visibility.Visible : Visibility.Collapsed;
            }

            public object ConvertBack(object value,
                                        Type targetType,
                                        object parameter,
                                        System.Globalization.CultureInfo culture)
            {
                return Visibility.Visible == (Visibility)value;
            }
        }

        /// <summary>
        /// Convert passes the bool through as a nullable for IsChecked. ConvertBack turns null into
        /// false, so IsExpanded, a non-nullable bool, never receives null from the checkbox.
        /// </summary>
        [ValueConversion(typeof(Boolean), typeof(Nullable<Boolean>))]
        private class BooleanConverter : IValueConverter
        {
            /// <summary>
            ///   Booleanを返します。
            /// </summary>
            /// <param name="value">Boolean</param>
            /// <param name="targetType">Nullable(Boolean)</param>
            /// <param name="parameter"></param>
            /// <param name="culture"></param>
            /// <returns>Nullable(Boolean)</returns>
            public object Convert(object value,
                                    Type targetType,
                                    object parameter,
                                    System.Globalization.CultureInfo culture)
            {
                return (Nullable<bool>)value;
            }

            public object ConvertBack(object value,
                                        Type targetType,
                                        object parameter,
                                        System.Globalization.CultureInfo culture)
            {
                return (Nullable<bool>)value == true;
            }
        }

        /// <summary>
        /// 説明文表示欄のテキストの色を決めるConverter
        /// </summary>
        [ValueConversion(typeof(Boolean), typeof(Brush))]
        private class EnableTextColorConverter : IValueConverter
        {
            /// <summary>
            /// Boolean⇒Brush
            /// </summary>
            /// <param name="value">Boolean</param>
            /// <param name="targetType">Brush</param>
            /// <param name="parameter"></param>
            /// <param name="culture"></param>
            /// <returns>Brush</returns>
            public object Convert(object value,
                                    Type targetType,
                                    object parameter,
                                    System.Globalization.CultureInfo culture)
            {
                // A disabled state gives the system grey-text brush and an enabled state gives the
                // system control-text brush, so the colours follow the current Windows theme.
                return (bool)value == false ? SystemColors.GrayTextBrush : SystemColors.ControlTextBrush;
            }

            public object ConvertBack(object value,
                                        Type targetType,
                                        object parameter,
                                        System.Globalization.CultureInfo culture)
            {
                // Compares by reference with the system brush instance returned by Convert.
                return value == SystemColors.ControlTextBrush;
            }
        }

        #endregion //ValueConverters
    }
}
