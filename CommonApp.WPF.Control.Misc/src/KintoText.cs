using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 文字列を幅いっぱいに均等割付して示す
    /// </summary>
    public class KintoText : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(KintoText),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private FormattedText Format(string s)
        {
            return new FormattedText(s, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), FontSize, Foreground ?? Brushes.Black);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return new Size(0, 0);
            }
            FormattedText text = Format(Text);
            return new Size(text.WidthIncludingTrailingWhitespace + Padding.Left + Padding.Right, text.Height + Padding.Top + Padding.Bottom);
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
            double width = ActualWidth - Padding.Left - Padding.Right;
            double used = 0;
            var chars = new FormattedText[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                chars[i] = Format(s.Substring(i, 1));
                used += chars[i].WidthIncludingTrailingWhitespace;
            }
            // 1文字なら中央、2文字以上なら両端をそろえて間を等しく空ける
            double gap = s.Length > 1 ? (width - used) / (s.Length - 1) : 0;
            double x = Padding.Left + (s.Length == 1 ? (width - used) / 2 : 0);
            double y = Padding.Top + (ActualHeight - Padding.Top - Padding.Bottom - chars[0].Height) / 2;
            foreach (FormattedText ch in chars)
            {
                dc.DrawText(ch, new Point(x, y));
                x += ch.WidthIncludingTrailingWhitespace + gap;
            }
        }
    }
}
