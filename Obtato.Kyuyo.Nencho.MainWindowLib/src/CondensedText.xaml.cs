/*
 * Draws its Text string itself in OnRender, fitted into the space left inside the margins.
 * Changing Text, or finishing loading, only invalidates the visual, and each render starts again
 * from scratch. Text that fits the width is drawn once and centred vertically. Text that is too
 * wide is squeezed horizontally with a ScaleTransform when only one line fits by height. Otherwise
 * it is broken into rows character by character, and the whole block is squeezed if its widest row
 * is still wider than the space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
    /// <summary>
    /// CondensedText.xaml の相互作用ロジック
    /// </summary>
    public partial class CondensedText : UserControl
    {
        #region 依存プロパティ
        /// <summary>
        /// The default is null, and every change invalidates the visual through
        /// OnTextPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(String), typeof(CondensedText), new FrameworkPropertyMetadata(null, OnTextPropertyChanged));
        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Brush that OnRender paints under the text, transparent by default; it is only read when
        /// a render runs.
        /// </summary>
        public static readonly DependencyProperty DrawingBackgroundProperty = DependencyProperty.Register("DrawingBackground", typeof(System.Windows.Media.Brush), typeof(CondensedText), new UIPropertyMetadata(Brushes.Transparent));
        public System.Windows.Media.Brush DrawingBackground
        {
            get { return (System.Windows.Media.Brush)GetValue(DrawingBackgroundProperty); }
            set { SetValue(DrawingBackgroundProperty, value); }
        }
        #endregion

        #region コンストラクタ
        public CondensedText()
        {
            InitializeComponent();
        }
        #endregion

        #region 各種イベント
        /// <summary>
        /// Forces a render once loaded, so that the layout uses the final ActualWidth and
        /// ActualHeight.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            InvalidateVisual();
        }
        #endregion

        #region 各種プロパティ変更通知
        public static void OnTextPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as CondensedText).InvalidateVisual();
        }
        #endregion

        #region Visual 描画処理
        protected override void OnRender(DrawingContext dc)
        {
            // 背景を塗りつぶす
            dc.DrawRectangle(DrawingBackground, null, new System.Windows.Rect(0, 0, Width, Height));

            // 文字列を描画
            if (Text == null || Text == String.Empty)
            {
                return;
            }

            // Measures the whole string once with Normal style, weight and stretch, whatever the
            // control's own FontStyle or FontWeight are; its width and height choose the branch
            // below.
            var text = new FormattedText(
                Text,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                FontSize,
                Foreground);

            // The usable size leaves out the margins; for example, ActualWidth 120 with margins of
            // 10 and 10 leaves w = 100.
            var w = this.ActualWidth - this.Margin.Left - this.Margin.Right;
            var h = this.ActualHeight - this.Margin.Top - this.Margin.Bottom;

            if (w >= text.WidthIncludingTrailingWhitespace)
            {
                // そのまま表示
                double top = this.Margin.Top;
                if (h > text.Height)
                {
                    top = top + (h - text.Height) / 2;
                }
                dc.DrawText(text, new Point(0, top));
            }
            else
            {
                // A zero line height would make the division below divide by zero.
                if  (text.Height == 0)
                {
                    return;
                }

                // Counts the whole lines that fit by height: h 50 with a line height of 20 gives
                // 2, so the text is wrapped; h 30 gives 1, so it is squeezed.
                var lines = (int)(h / text.Height);

                if (lines <= 1)
                {
                    // 圧縮して表示
                    double top = this.Margin.Top;
                    if (h > text.Height)
                    {
                        top = top + (h - text.Height) / 2;
                    }

                    if  (text.WidthIncludingTrailingWhitespace == 0)
                    {
                        return;
                    }

                    // Scales only in x, by w over the text width, which is below 1 here: a text
                    // 150 wide in w 100 is drawn at 0.667 of its width. Pop then restores the
                    // transform.
                    dc.PushTransform(new ScaleTransform(w / text.WidthIncludingTrailingWhitespace, 1));

                    dc.DrawText(text, new Point(0, top));

                    dc.Pop();
                }
                else
                {
                    // 折り返す
                    if (w == 0)
                    {
                        return;
                    }

                    // Counts the rows needed at full width, rounded up: a text 250 wide in w 100
                    // needs 3. The row count used is the smaller of this and the rows that fit by
                    // height.
                    var lines2 = (int)Math.Ceiling(text.WidthIncludingTrailingWhitespace / w);

                    if (lines > lines2)
                    {
                        lines = lines2;
                    }

                    // Sets the target row width that spreads the text evenly: 250 over 2 rows
                    // gives 125. It is raised to at least w, so 3 rows (83.3) become 100 and no
                    // row aims narrower than the box.
                    var beforeLineWidth = text.WidthIncludingTrailingWhitespace / lines; // 折り畳まれる直前の幅

                    if (beforeLineWidth < w)
                    {
                        beforeLineWidth = w;
                    }

                    double top = this.Margin.Top;

                    if (h > text.Height)
                    {
                        // Centres the whole block of rows; lines never exceeds h divided by the
                        // line height, so the offset is never negative.
                        top = top + (h - text.Height * lines) / 2;
                    }

                    // 尺取虫法で row-line-width の最大値と折り畳まれる直前の幅を比較して、
                    double lineWidth = 0;
                    // Measures the rows first: a row closes as soon as its summed character widths
                    // reach the target, and it keeps the character that crossed the target, so
                    // rows can end up wider than the target. The widest closed row is kept.
                    double rowMaxWidth = 0;

                    for (var i = 0; i < Text.Length; i++)
                    {
                        var text2 = new FormattedText(
                            Text.Substring(i, 1),
                            CultureInfo.CurrentCulture,
                            FlowDirection.LeftToRight,
                            new Typeface(FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                            FontSize,
                            Foreground);

                        lineWidth += text2.WidthIncludingTrailingWhitespace;

                        if (lineWidth >= beforeLineWidth)
                        {
                            if (rowMaxWidth < lineWidth)
                            {
                                rowMaxWidth = lineWidth;
                            }

                            lineWidth = 0;
                        }
                    }

                    // If the widest row is wider than w, everything is squeezed by w over that
                    // width, for example 100 / 130; the Pop below checks the same condition.
                    if (rowMaxWidth > w)
                    {
                        dc.PushTransform(new ScaleTransform(w / rowMaxWidth, 1));
                    }

                    var left = 0.0;

                    // 描画
                    for (var i = 0; i < Text.Length; i++)
                    {
                        var text2 = new FormattedText(
                            Text.Substring(i, 1),
                            CultureInfo.CurrentCulture,
                            FlowDirection.LeftToRight,
                            new Typeface(FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                            FontSize,
                            Foreground);

                        dc.DrawText(text2, new Point(left, top));
                        left += text2.WidthIncludingTrailingWhitespace;
                        // Breaks rows at the same threshold as the measuring loop, so the drawn
                        // rows match the measured ones; each new row starts at x 0, one line
                        // height lower.
                        if (left >= beforeLineWidth)
                        {
                            left = 0;
                            top = top + text.Height;
                        }
                    }

                    if (rowMaxWidth > w)
                    {
                        dc.Pop();
                    }
                }
            }
        }
        #endregion
    }
}
