using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 決まった枠（ContainerWidth × ContainerHeight）に収まるよう文字を詰めて示す（帳票の欄用）。
    /// MaxCharacters を超える文字は示さない。文字は MaxFontSize（未設定なら FontSize）から小さくし、
    /// TextWrapping が Wrap なら折り返す。最小の大きさでもはみ出すなら横に縮める。
    /// </summary>
    public class CondensedText : System.Windows.Controls.Control
    {
        /// <summary>文字を小さくする下限（MaxFontSize に対する割合）</summary>
        private const double MinFontRate = 0.5;

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(CondensedText), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ContainerWidthProperty =
            DependencyProperty.Register("ContainerWidth", typeof(double), typeof(CondensedText), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ContainerHeightProperty =
            DependencyProperty.Register("ContainerHeight", typeof(double), typeof(CondensedText), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MaxCharactersProperty =
            DependencyProperty.Register("MaxCharacters", typeof(int), typeof(CondensedText), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MaxFontSizeProperty =
            DependencyProperty.Register("MaxFontSize", typeof(double), typeof(CondensedText), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TextWrappingProperty =
            DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(CondensedText), new FrameworkPropertyMetadata(TextWrapping.NoWrap, FrameworkPropertyMetadataOptions.AffectsRender));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double ContainerWidth
        {
            get { return (double)GetValue(ContainerWidthProperty); }
            set { SetValue(ContainerWidthProperty, value); }
        }

        public double ContainerHeight
        {
            get { return (double)GetValue(ContainerHeightProperty); }
            set { SetValue(ContainerHeightProperty, value); }
        }

        public int MaxCharacters
        {
            get { return (int)GetValue(MaxCharactersProperty); }
            set { SetValue(MaxCharactersProperty, value); }
        }

        public double MaxFontSize
        {
            get { return (double)GetValue(MaxFontSizeProperty); }
            set { SetValue(MaxFontSizeProperty, value); }
        }

        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return new Size(double.IsNaN(ContainerWidth) ? 0 : ContainerWidth, double.IsNaN(ContainerHeight) ? 0 : ContainerHeight);
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            if (Background != null)
            {
                dc.DrawRectangle(Background, null, new Rect(RenderSize));
            }
            string s = Text;
            if (string.IsNullOrEmpty(s))
            {
                return;
            }
            if (MaxCharacters > 0 && s.Length > MaxCharacters)
            {
                s = s.Substring(0, MaxCharacters);
            }

            double width = Math.Max(0, (double.IsNaN(ContainerWidth) ? ActualWidth : ContainerWidth) - Padding.Left - Padding.Right);
            double height = Math.Max(0, (double.IsNaN(ContainerHeight) ? ActualHeight : ContainerHeight) - Padding.Top - Padding.Bottom);
            if (width <= 0)
            {
                return;
            }
            bool wrap = TextWrapping != TextWrapping.NoWrap;
            double maxSize = double.IsNaN(MaxFontSize) || MaxFontSize <= 0 ? FontSize : MaxFontSize;

            // 大きい方から、枠に収まる文字の大きさを探す
            FormattedText text = null;
            for (double size = maxSize; size >= maxSize * MinFontRate; size -= 0.5)
            {
                text = Format(s, size, wrap ? width : 0);
                if (text.WidthIncludingTrailingWhitespace <= width && (height <= 0 || text.Height <= height))
                {
                    break;
                }
            }

            double scaleX = text.WidthIncludingTrailingWhitespace > width ? width / text.WidthIncludingTrailingWhitespace : 1;
            double y = Padding.Top;
            if (height > text.Height)
            {
                if (VerticalContentAlignment == VerticalAlignment.Center) y += (height - text.Height) / 2;
                else if (VerticalContentAlignment == VerticalAlignment.Bottom) y += height - text.Height;
            }
            double x = Padding.Left;
            if (scaleX == 1 && HorizontalContentAlignment == HorizontalAlignment.Center) x += (width - text.WidthIncludingTrailingWhitespace) / 2;
            else if (scaleX == 1 && HorizontalContentAlignment == HorizontalAlignment.Right) x += width - text.WidthIncludingTrailingWhitespace;

            dc.PushTransform(new TranslateTransform(x, y));
            dc.PushTransform(new ScaleTransform(scaleX, 1));
            dc.DrawText(text, new Point(0, 0));
            dc.Pop();
            dc.Pop();
        }

        private FormattedText Format(string s, double size, double maxWidth)
        {
            var text = new FormattedText(s, CultureInfo.CurrentCulture, FlowDirection,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), size, Foreground ?? Brushes.Black);
            if (maxWidth > 0)
            {
                text.MaxTextWidth = maxWidth;
            }
            return text;
        }
    }
}
