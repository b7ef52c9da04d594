/*
 * Draws its Text string directly in OnRender, without child elements, and fits it into the
 * control's size minus TextMargin. Each property change callback invalidates the visual only once
 * the control is loaded, and the Loaded handler asks for the first render. OnRender paints the
 * background and then picks one path. Justify goes to DrawJustifyString and Center goes to
 * DrawCenterString. Any other alignment is drawn as is if it fits, and otherwise by
 * DrawReductionString. The reduction path can shrink the font height, wrap into several lines, or
 * squeeze lines sideways through a ScaleTransform in DrawAdjustText. DisplayFontSize is shared
 * state read by GetFormattedText: zero means FontSize, and the shrinking paths set it while
 * measuring and put it back to 0 when finished.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace Obtato.CommonApp.Navi.Controls
{
    /// <summary>
    /// ユーザコントロール：位置とサイズを自動調整して文字を描画
    /// </summary>
    public sealed partial class AdjustText : UserControl
    {
        /// <summary>
        /// 文字列：描画テキスト
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AdjustText),
                                        new FrameworkPropertyMetadata(null, OnTextPropertyChanged));
        /// <summary>
        /// Any Text change redraws the control once it is loaded; null or empty text draws only the
        /// background.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        /// <summary>
        /// Before Loaded the redraw is skipped because AdjustText_Loaded issues the first
        /// InvalidateVisual; the other change callbacks below follow the same pattern.
        /// </summary>
        public static void OnTextPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// ブラシ：描画背景
        /// </summary>
        public static readonly DependencyProperty DrawingBackgroundProperty = DependencyProperty.Register(
            nameof(DrawingBackground), typeof(Brush), typeof(AdjustText),
            new UIPropertyMetadata(Brushes.Transparent));
        /// <summary>
        /// Painted over the whole ActualWidth by ActualHeight rectangle, ignoring TextMargin,
        /// before any text is drawn.
        /// </summary>
        public Brush DrawingBackground
        {
            get { return (Brush)GetValue(DrawingBackgroundProperty); }
            set { SetValue(DrawingBackgroundProperty, value); }
        }

        /// <summary>
        /// 文字の水平を基準にした配置設定
        /// </summary>
        public static readonly DependencyProperty TextHorizontalAlignmentProperty =
            DependencyProperty.Register(nameof(TextHorizontalAlignment), typeof(Model.HorizontalAlignment), typeof(AdjustText),
                                        new FrameworkPropertyMetadata(Model.HorizontalAlignment.Left, OnTextHorizontalAlignmentChanged));
        /// <summary>
        /// Justify and Center each get their own drawing path in OnRender, Right pushes the text
        /// against the right margin, and any other value keeps it at the left margin.
        /// </summary>
        public Model.HorizontalAlignment TextHorizontalAlignment
        {
            get { return (Model.HorizontalAlignment)GetValue(TextHorizontalAlignmentProperty); }
            set { SetValue(TextHorizontalAlignmentProperty, value); }
        }
        private static void OnTextHorizontalAlignmentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// 文字の垂直を基準にした配置設定
        /// </summary>
        public static readonly DependencyProperty TextVerticalAlignmentProperty =
            DependencyProperty.Register(nameof(TextVerticalAlignment), typeof(Model.VerticalAlignment), typeof(AdjustText),
                                        new FrameworkPropertyMetadata(Model.VerticalAlignment.Top, OnTextVerticalAlignmentChanged));
        /// <summary>
        /// Center and Justify both centre a single line; Justify spreads lines over the height only
        /// when DrawReductionString wraps the text.
        /// </summary>
        public Model.VerticalAlignment TextVerticalAlignment
        {
            get { return (Model.VerticalAlignment)GetValue(TextVerticalAlignmentProperty); }
            set { SetValue(TextVerticalAlignmentProperty, value); }
        }
        private static void OnTextVerticalAlignmentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// 配置領域の余白
        /// </summary>
        public static readonly DependencyProperty TextMarginProperty =
            DependencyProperty.Register(nameof(TextMargin), typeof(Thickness), typeof(AdjustText),
                                        new FrameworkPropertyMetadata(new Thickness(0), OnTextMarginChanged));
        /// <summary>
        /// Subtracted from ActualWidth and ActualHeight to give the usable area for every fit test,
        /// e.g. 200 wide with Left 10 and Right 10 leaves 180.
        /// </summary>
        public Thickness TextMargin
        {
            get { return (Thickness)GetValue(TextMarginProperty); }
            set { SetValue(TextMarginProperty, value); }
        }
        private static void OnTextMarginChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// Read only by DrawReductionString, where true lets text that does not fit break into
        /// several lines instead of being squeezed, as long as more than one line fits in the
        /// height.
        /// </summary>
        public static readonly DependencyProperty IsWrapProperty =
            DependencyProperty.Register(nameof(IsWrap), typeof(bool), typeof(AdjustText),
                                        new FrameworkPropertyMetadata(default(bool), OnIsWrapPropertyChanged));
        public bool IsWrap
        {
            get { return (bool)GetValue(IsWrapProperty); }
            set { SetValue(IsWrapProperty, value); }
        }
        public static void OnIsWrapPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// 描画テキストに下線を表示する
        /// </summary>
        public static readonly DependencyProperty IsUnderLineProperty = DependencyProperty.Register(
            nameof(IsUnderLine), typeof(bool), typeof(AdjustText),
            new FrameworkPropertyMetadata(default(bool), OnIsUnderLinePropertyChanged));
        /// <summary>
        /// Underline thickness is a quarter of the descent (Height minus Baseline), times 1.5 for
        /// bold, e.g. Height 20 and Baseline 16 give 1, or 1.5 in bold.
        /// </summary>
        public bool IsUnderLine
        {
            get { return (bool)GetValue(IsUnderLineProperty); }
            set { SetValue(IsUnderLineProperty, value); }
        }
        public static void OnIsUnderLinePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is AdjustText co)
            {
                if (co.IsLoaded)
                    co.InvalidateVisual();
            }
        }

        /// <summary>
        /// 表示フォントサイズ
        /// </summary>
        private double DisplayFontSize { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdjustText()
        {
            InitializeComponent();

            // Needed because the change callbacks skip invalidation until IsLoaded is true, so
            // values set before loading are drawn only through this handler.
            Loaded += AdjustText_Loaded;
        }
        private void AdjustText_Loaded(object sender, RoutedEventArgs e)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// The tests run in a fixed order: alignment first, then the fit check. A Left or Right
        /// string that fits strictly inside the margins is drawn normally, and anything else is
        /// reduced.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            //背景は文字の位置やフォントサイズに影響しないので最初に描画
            dc.DrawRectangle(DrawingBackground, null, new Rect(0, 0, ActualWidth, ActualHeight));

            //文字列がなければ描画しない
            if (string.IsNullOrEmpty(Text)) return;

            //両端揃えの場合は専用の描画処理に
            if (TextHorizontalAlignment == Model.HorizontalAlignment.Justify)
            {
                DrawJustifyString(dc);
            }
            //中央揃えの場合は専用の描画処理に
            else if (TextHorizontalAlignment == Model.HorizontalAlignment.Center)
            {
                DrawCenterString(dc);
            }
            //通常描画できる場合は通常描画
            else if (CanNormalDisplay())
            {
                DrawNormalyString(dc);
            }
            //縮小表示する
            else DrawReductionString(dc);
        }

        /// <summary>
        /// 文字列の表示形式を作成
        /// </summary>
        private FormattedText GetFormattedText(string text)
        {
            //表示フォントサイズがマイナスなら最小値に補正
            if (DisplayFontSize < 0) DisplayFontSize = 1;
            // DisplayFontSize 0 selects FontSize, and a negative value is raised to 1 before
            // measuring; PixelsPerDip comes from the control's current DPI so that measured sizes
            // match the screen.
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                                     new Typeface(FontFamily, FontStyle, FontWeight, FontStretch),
                                     DisplayFontSize == 0 ? FontSize : DisplayFontSize, Foreground,
                                     VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        /// <summary>
        /// 両端揃えの場合の描画処理
        /// 両端揃え時、以下の手順で描画する。
        /// 　①文字列を一行で描画出来る場合
        /// 　　行の高さが文字の高さより大きければ
        /// 　　　その後、文字の横幅が行幅より小さければ均等配置して描画
        /// 　　次、末尾の空白を含む横幅が行幅より小さければ通常描画
        /// 　②上記以外は縮小表示
        /// </summary>
        private void DrawJustifyString(DrawingContext dc)
        {
            //文字列の表示形式
            FormattedText txt = GetFormattedText(Text);
            //一行で描画出来る場合
            if (ActualHeight - TextMargin.Top - TextMargin.Bottom > txt.Height)
            {
                //文字列が均等描画出来る場合
                if (ActualWidth - TextMargin.Left - TextMargin.Right > txt.Width)
                {
                    // Only Width, without trailing spaces, is compared here, so a string whose
                    // trailing spaces overflow can still be spread evenly.
                    DrawEqualityString(dc);
                }
                //均等配置描画出来ないなら通常描画できるかチェックする
                else if (ActualWidth - TextMargin.Left - TextMargin.Right > txt.WidthIncludingTrailingWhitespace)
                {
                    DrawNormalyString(dc);
                }
                //上記以外なら縮小描画
                else
                {
                    DrawReductionString(dc);
                }
            }
            else
            {
                //一行に描画出来ない場合は縮小描画する
                DrawReductionString(dc);
            }
        }

        /// <summary>
        /// 通常描画できるかどうかを判断
        /// </summary>
        private bool CanNormalDisplay()
        {
            //描画テキストの表示形式
            FormattedText txt = GetFormattedText(Text);
            // Both comparisons are strict, so text exactly as tall as the usable height, e.g. a
            // 16-high line in a 20-high control with 2 and 2 margins, is not drawn normally and
            // goes to the reduction path.
            if (ActualHeight - TextMargin.Top - TextMargin.Bottom > txt.Height)
            {
                // Trailing spaces count toward the width here, so "AB  " needs room for the spaces
                // as well.
                if (ActualWidth - TextMargin.Left - TextMargin.Right > txt.WidthIncludingTrailingWhitespace)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列を描画
        /// </summary>
        private void DrawGeometryText(DrawingContext dc, FormattedText txt, Point pos)
        {
            //テキストの描画
            dc.DrawText(txt, pos);
        }

        /// <summary>
        /// 文字列を通常描画（長さが行幅より短い）
        /// 配置基準によって描画位置を変える
        /// </summary>
        private void DrawNormalyString(DrawingContext dc)
        {
            //文字列の描画位置計算　横、縦の余白を加えて左上を求める
            double top = TextMargin.Top;
            // Top and Left alignment keep these margin-based values; the branches below replace
            // one or both.
            double left = TextMargin.Left;

            //文字列の表示形式
            FormattedText txt = GetFormattedText(Text);
            //縦配置指定により描画位置の計算（Center, Top, Bottomだけ）
            //両端揃えでは縦配置はCenter扱い
            if (TextVerticalAlignment == Model.VerticalAlignment.Center
             || TextVerticalAlignment == Model.VerticalAlignment.Justify)
            {
                // Centres within the full ActualHeight rather than within the margins, so here the
                // top and bottom margins only affect the fit test.
                top = (ActualHeight - txt.Height) / 2;
            }
            else if (TextVerticalAlignment == Model.VerticalAlignment.Bottom)
            {
                top = ActualHeight - txt.Height - TextMargin.Bottom;
            }

            //横配置指定により描画位置の計算（Left, Center, Rightだけ）
            //両端揃えでは横配置はCenter扱い
            if (TextHorizontalAlignment == Model.HorizontalAlignment.Justify)
            {
                left = (ActualWidth - txt.WidthIncludingTrailingWhitespace) / 2;
            }
            else if (TextHorizontalAlignment == Model.HorizontalAlignment.Right)
            {
                // Uses Width without trailing spaces, so any trailing spaces extend past the right
                // margin.
                left = ActualWidth - txt.Width - TextMargin.Right;
            }

            //文字列を描画
            DrawGeometryText(dc, txt, new Point(left, top));

            // The line sits at top plus the full line height, under the descent, and spans the
            // width including trailing spaces.
            if (IsUnderLine)
            {
                //線の高さを計算（描画位置を文字の下部に、線幅も可変させる）
                double lineWidth = (txt.Height - txt.Baseline) / 4 * (FontWeight == FontWeights.Bold ? 1.5 : 1);
                double y = top + txt.Height;
                //下線を引く
                dc.DrawLine(new Pen(Foreground, lineWidth), new Point(left, y), new Point(left + txt.WidthIncludingTrailingWhitespace, y));
            }
        }

        /// <summary>
        /// 文字列を均等描画（長さが行長さより短い）
        /// 水平配置指定が無視される。
        /// </summary>
        private void DrawEqualityString(DrawingContext dc)
        {
            //行幅と余白を除いて実質利用幅を計算
            double width = ActualWidth - TextMargin.Left - TextMargin.Right;
            //行高さと垂直配置余白を除いて実質高さを計算
            double lineHeight = ActualHeight - TextMargin.Top - TextMargin.Bottom;

            //文字列の描画位置計算　余白を加えて左上を求める
            double top = TextMargin.Top;
            // The slack width is split equally among the characters: half a share before the first
            // character, a full share between characters, and half after the last one.
            double left = TextMargin.Left;

            //文字列の高さを計算して垂直位置を計算する
            FormattedText txt = GetFormattedText(Text);
            // The vertical offset here is measured within the margin-reduced height and does not
            // add TextMargin.Top.
            if (TextVerticalAlignment == Model.VerticalAlignment.Center
             || TextVerticalAlignment == Model.VerticalAlignment.Justify)
            {
                //文字列高さが行高より小さい場合、垂直配置を可能とする
                if (lineHeight > txt.Height) top = (lineHeight - txt.Height) / 2;
            }
            else if (TextVerticalAlignment == Model.VerticalAlignment.Bottom)
            {
                //垂直下揃えの場合、文字列高さを使って左上を再計算
                top = ActualHeight - txt.Height - TextMargin.Bottom;
            }

            //文字列幅
            double strWidth = txt.WidthIncludingTrailingWhitespace;
            //行幅から文字列幅を除いた余白を文字数で除算して分配余白を計算
            double cellWidth = (width - strWidth) / Text.Length;
            //描画開始位置を分配余白の半分だけ右に補正
            left = left + cellWidth / 2;
            // For example, with a usable width of 100 and three characters 40 wide in total,
            // cellWidth is 20. The first character starts at margin+10, each step adds its own
            // width plus 20, and the last character ends at margin+90.
            for (int i = 0; i < Text.Length; i++)
            {
                // Each character is measured and drawn separately, so its own width sets the next
                // position.
                txt = GetFormattedText(Text.Substring(i, 1));//１文字を描画
                //文字列を描画
                DrawGeometryText(dc, txt, new Point(left, top));
                //描画位置を更新（１文字の幅＋分配余白）
                left += txt.WidthIncludingTrailingWhitespace + cellWidth;
            }

            // The line starts under the first character, and left - cellWidth removes the share
            // added after the last one; txt here is the last single character, so its Height sets
            // the line's y.
            if (IsUnderLine && Text.Length > 1)
            {
                //線位置の計算（描画位置を文字列の下部に）
                double line_posY = top + txt.Height;
                //線の高さを計算（線幅も規定より可変させる）
                double lineWidth = (txt.Height - txt.Baseline) / 4 * (FontWeight == FontWeights.Bold ? 1.5 : 1);
                //下線を引く
                dc.DrawLine(new Pen(Foreground, lineWidth), new Point(TextMargin.Left + cellWidth / 2, line_posY), new Point(left - cellWidth, line_posY));
            }
        }

        /// <summary>
        /// 文字列を縮小して描画
        /// </summary>
        private void DrawReductionString(DrawingContext dc)
        {
            //行幅と余白を除いて実質利用幅を計算
            double lineWidth = ActualWidth - TextMargin.Left - TextMargin.Right;
            //行高さと垂直配置余白を除いて実質高さを計算
            double lineHeight = ActualHeight - TextMargin.Top - TextMargin.Bottom;

            //文字列の描画位置計算
            double top = TextMargin.Top;
            // Next, wrap is the lesser of how many lines of this height fit and how many usable
            // widths the text needs, but at least 1; for a 100 by 50 area and text 250 wide and 20
            // high it is min(2,3)=2. The break width wd is the average character width times
            // (Length/wrap + 1), never below lineWidth; for 10 characters this gives 25*6=150.
            double left = TextMargin.Left;

            //文字列の表示形式
            FormattedText txt = GetFormattedText(Text);

            //自動折り返しの場合、文字列を折り返して描画する
            //折り返し回数を計算する
            int wrap = Math.Max(1, Math.Min(
                (int)(lineHeight / txt.Height),
                (int)Math.Ceiling(txt.WidthIncludingTrailingWhitespace / lineWidth)));

            //折り返しを出来るだけ等分するのに行幅を調整する
            double wd = Math.Max(lineWidth, txt.WidthIncludingTrailingWhitespace / Text.Length * (Text.Length / wrap + 1));

            //折り返さない場合に文字列を縮小する場合の処理
            if (!IsWrap || wrap == 1)
            {
                // Without wrapping, only the height can force a smaller font. The size drops by 1
                // point until a line is shorter than the usable height or the size reaches 1, and
                // too much width is left to the horizontal squeeze in DrawAdjustText.
                if (lineHeight < txt.Height)
                {
                    DisplayFontSize = FontSize;
                    txt = GetFormattedText(Text);
                    while (txt.Height >= lineHeight && DisplayFontSize > 1D)
                    {
                        DisplayFontSize -= 1;
                        txt = GetFormattedText(Text);
                    }
                }
                //縦配置指定により描画位置の計算（Center, Top, Bottomだけ）
                //両端揃えでは縦配置はCenter扱い
                if (TextVerticalAlignment == Model.VerticalAlignment.Center
                 || TextVerticalAlignment == Model.VerticalAlignment.Justify)
                {
                    // Like DrawEqualityString, this centres within the margin-reduced height
                    // without adding TextMargin.Top.
                    top = (lineHeight - txt.Height) / 2;
                }
                else if (TextVerticalAlignment == Model.VerticalAlignment.Bottom)
                {
                    top = ActualHeight - txt.Height - TextMargin.Bottom;
                }
                //横配置が両端揃えかつ、文字列の長さが短いなら均等配置描画処理に
                if (TextHorizontalAlignment == Model.HorizontalAlignment.Justify && txt.WidthIncludingTrailingWhitespace < lineWidth)
                {
                    // DrawEqualityString measures Text again with the DisplayFontSize just chosen,
                    // because the reset to 0 comes only at the end of this method.
                    DrawEqualityString(dc);
                }
                else
                {
                    //横方向に縮小して行幅に収める
                    DrawAdjustText(dc, txt, left, top, lineWidth);
                }
            }
            //折り返す場合、フォント高さで垂直描画位置を計算して行ごとに文字を描画する
            else
            {
                // With Justify the height left over is split into a share per line. For example, a
                // 60-high area with two 20-high lines gives space 10 and top 5, so the lines start
                // at 5 and 35; Center would start them at 10 and 30.
                double space = 0;  //行間の余白
                if (TextVerticalAlignment == Model.VerticalAlignment.Center)
                {
                    top = (lineHeight - txt.Height * wrap) / 2;
                }
                else if (TextVerticalAlignment == Model.VerticalAlignment.Justify)
                {
                    space = (lineHeight - txt.Height * wrap) / wrap;
                    top = space / 2;
                }
                else if (TextVerticalAlignment == Model.VerticalAlignment.Bottom)
                {
                    top = ActualHeight - txt.Height * wrap - TextMargin.Bottom;
                }

                // Single-character widths are added up until they pass wd. The characters before
                // the current one are then drawn as one line, and the current character starts the
                // next line with its own width as the new sum.
                int startPoint = 0;  //切り出し開始位置
                double sum = 0;  //切り出し文字列の合計幅
                for (int i = 0; i < Text.Length; i++)
                {
                    txt = GetFormattedText(Text.Substring(i, 1));
                    sum += txt.WidthIncludingTrailingWhitespace;  //合計幅
                    //折り返し幅（wd）を超えていたら折り返し処理
                    if (sum > wd)
                    {
                        sum = txt.WidthIncludingTrailingWhitespace;  //折り返し時にはカレント文字の幅を設定
                        // Each finished line goes to DrawAdjustText with lineWidth, so a line
                        // wider than the usable width, which can happen because wd may exceed it,
                        // is squeezed sideways.
                        txt = GetFormattedText(Text.Substring(startPoint, i - startPoint));
                        //横方向に縮小して行幅に収める
                        DrawAdjustText(dc, txt, left, top, lineWidth);
                        //描画Top位置をカレント文字の高さ分ずらして、残りの文字で折り返しをチェック
                        top += txt.Height + space;
                        //stringの切り出し開始位置
                        startPoint = i;
                    }
                }
                //残りの文字があれば描画
                if (startPoint < Text.Length)
                {
                    // The characters after the last break form the final line.
                    txt = GetFormattedText(Text.Substring(startPoint));
                    DrawAdjustText(dc, txt, left, top, lineWidth);
                }
            }
            //使い終わったらフォントサイズを割り当てなしにしておく
            DisplayFontSize = 0;
        }

        /// <summary>
        /// 横方向に縮小して描画する
        /// </summary>
        private void DrawAdjustText(DrawingContext dc, FormattedText formatTxt, double left, double top, double width)
        {
            //横方向の縮小率
            double wd = 1;
            // Scale factor for width only, e.g. text 125 wide in a width of 100 gives 0.8; text
            // that fits keeps 1.
            if (formatTxt.WidthIncludingTrailingWhitespace > width)
            {
                wd = width / formatTxt.WidthIncludingTrailingWhitespace;
            }

            // The transform scales about the origin, so every x position drawn inside the try
            // block is also multiplied by wd; Pop in finally keeps the DrawingContext's push and
            // pop balanced even if drawing throws.
            dc.PushTransform(new ScaleTransform(wd, 1));
            try
            {
                //縮小していない場合に水平配置を確認
                if (wd == 1)
                {
                    // Alignment is adjusted only when nothing was squeezed: Right aligns the text
                    // to the right margin, while a Justify string that fits is drawn character by
                    // character in the branch below.
                    if (TextHorizontalAlignment == Model.HorizontalAlignment.Justify)
                    {
                        left = (width - formatTxt.WidthIncludingTrailingWhitespace) / 2;
                    }
                    else if (TextHorizontalAlignment == Model.HorizontalAlignment.Right)
                    {
                        left = ActualWidth - formatTxt.WidthIncludingTrailingWhitespace - TextMargin.Right;
                    }
                }
                //縮小されているか、水平配置が両端揃え以外なら
                if (wd != 1 || TextHorizontalAlignment != Model.HorizontalAlignment.Justify)
                {
                    //文字列を描画
                    DrawGeometryText(dc, formatTxt, new Point(left, top));

                    // Same thickness rule as elsewhere; the line runs from left across the width
                    // including trailing spaces, and is scaled with the text.
                    if (IsUnderLine)
                    {
                        //線位置の計算（描画位置を文字列の下部に）
                        double li_posY = top + formatTxt.Height;
                        //線の高さを計算（線幅も可変させる）
                        double lineWidth = (formatTxt.Height - formatTxt.Baseline) / 4 * (FontWeight == FontWeights.Bold ? 1.5 : 1);
                        //下線を引く
                        dc.DrawLine(new Pen(Foreground, lineWidth), new Point(left, li_posY), new Point(formatTxt.WidthIncludingTrailingWhitespace + left, li_posY));
                    }
                }
                //両端揃えで縮小もされていないなら
                else
                {
                    //文字列を文字に分割して均等描画
                    string text = formatTxt.Text;
                    // Uses the same even spacing as DrawEqualityString, but within the width
                    // passed in and starting from TextMargin.Left whatever left was given.
                    double strWidth = formatTxt.WidthIncludingTrailingWhitespace;
                    double cellWidth = (width - strWidth) / text.Length;
                    //描画開始位置を分配余白の半分だけ右に補正
                    double pos = TextMargin.Left + cellWidth / 2;
                    for (int i = 0; i < text.Length; i++)
                    {
                        formatTxt = GetFormattedText(text.Substring(i, 1));//１文字
                        DrawGeometryText(dc, formatTxt, new Point(pos, top));
                        pos += formatTxt.WidthIncludingTrailingWhitespace + cellWidth;
                    }
                    // formatTxt now holds the last single character, whose Height places the line;
                    // a single character gets no underline.
                    if (IsUnderLine && text.Length > 1)
                    {
                        double li_posY = top + formatTxt.Height;
                        //線の高さを計算（線幅も可変させる）
                        double lineWidth = (formatTxt.Height - formatTxt.Baseline) / 4 * (FontWeight == FontWeights.Bold ? 1.5 : 1);
                        //下線を引く
                        dc.DrawLine(new Pen(Foreground, lineWidth), new Point(TextMargin.Left + cellWidth / 2, li_posY), new Point(pos - cellWidth, li_posY));

                    }
                }
            }
            finally
            {
                // Removes the ScaleTransform pushed above.
                dc.Pop();
            }
        }

        /// <summary>
        /// 中央揃え描画処理
        /// 改行を含む文字列を中央揃えで描画し、収まらない場合は縮小する
        /// </summary>
        private void DrawCenterString(DrawingContext dc)
        {
            //行幅から横余白を除いて表示幅とする
            var width = ActualWidth - TextMargin.Left - TextMargin.Right;
            //行高さから縦余白を除いて表示高さとする
            var height = ActualHeight - TextMargin.Top - TextMargin.Bottom;
            //開始垂直位置に現在の余白加算値を用意
            var y = TextMargin.Top;
            //幅か高さがゼロ以下なら表示しない
            if (width <= 0 || height <= 0) return;

            //文字列を行配列に分解する
            string[] lines = Regex.Replace(Text ?? string.Empty, @"\r\n|\n", "\r").Split('\r').Select(line => line.Trim(' ', '　')).Where(line => !string.IsNullOrEmpty(line)).ToArray();
            //配列の長さがゼロなら表示しない
            int length = lines.Length;
            // Text that is empty or holds only blank or space-only lines stops here. The split
            // above turned CRLF and LF into CR, trimmed half-width and full-width spaces, and
            // dropped empty lines, e.g. "A\r\n\r\n B" became ["A","B"].
            if (length == 0) return;

            //改行を\rにして結合する
            string txt = string.Join("\r", lines);

            //文字の表示形式を作る
            FormattedText textFmt = GetFormattedText(txt);
            //文字列は中央揃えで描画する
            textFmt.TextAlignment = TextAlignment.Center;

            //横方向縮小率はデフォルトは１
            double wd = 1;

            //描画文字の縦幅が行高さ以下ならそのまま実寸表示、それでなければ縦幅に合わせて縮小
            FormattedText txtEX;
            // If the text fits in height at full size, the font is kept. When it also fits in
            // width, MaxTextWidth=width centres each line in the area. Otherwise the lines are
            // centred within the widest line and squeezed by wd, limited to 0.01 to 1, e.g. 80/100
            // gives 0.8.
            if (textFmt.Height <= height + Double.Epsilon)
            {
                //文字列の表示形式を作る
                txtEX = GetFormattedText(txt);
                //文字列は中央揃えで描画する
                txtEX.TextAlignment = TextAlignment.Center;
                //行幅が文字列表示幅より大きいならそちらに合わせる
                if (textFmt.Width <= width + Double.Epsilon)
                {
                    txtEX.MaxTextWidth = width;
                }
                //それ以外なら横方向に縮小して描画調整
                else
                {
                    txtEX.MaxTextWidth = textFmt.Width;
                    wd = width / Math.Max(textFmt.Width, Double.Epsilon);
                    if (wd > 1) wd = 1;
                    else if (wd < 0.01) wd = 0.01;
                }
            }
            //縮小して描画する
            else
            {
                //フォントサイズを初期化しておく
                DisplayFontSize = FontSize;
                //サイズを調整しながら表示形式を作成
                txtEX = GetFormattedText(txt);
                // Too tall: the font drops 1 point at a time with MaxTextWidth set to the usable
                // width, so long lines may also wrap while shrinking; wd stays 1 in this branch.
                while (txtEX.Height >= height && DisplayFontSize > 1D)
                {
                    DisplayFontSize -= 1;
                    txtEX = GetFormattedText(txt);
                    txtEX.TextAlignment = TextAlignment.Center;
                    txtEX.MaxTextWidth = width;
                }
                //使い終わったらフォントサイズを割り当てなしにしておく
                DisplayFontSize = 0;
            }
            //もし、実際の文字列表示高さが行高さより小さいなら、垂直配置に合わせて開始垂直位置を補正
            if (height > txtEX.Height)
            {
                //垂直位置が下部揃えなら
                if (TextVerticalAlignment == Model.VerticalAlignment.Bottom)
                {
                    // Top and Justify leave y at TextMargin.Top; only Bottom and Center move the
                    // block down into the spare height.
                    y += height - txtEX.Height;
                }
                //垂直位置が中揃えなら
                else if (TextVerticalAlignment == Model.VerticalAlignment.Center)
                {
                    y += (height - txtEX.Height) / 2;
                }
            }
            //横方向の縮小率を適用
            dc.PushTransform(new ScaleTransform(wd, 1));
            // The x position is divided by wd so the text lands on TextMargin.Left after scaling.
            // The underline thickness uses the average line height minus Baseline. For each line,
            // BuildHighlightGeometry covers its character range, and cp skips the "\r" joiner, so
            // "AB","CDE" use ranges (0,2) and (3,3). Each line is drawn lH above the bottom of its
            // range's box.
            try
            {
                //文字列を垂直余白を加えて描画
                DrawGeometryText(dc, txtEX, new Point(TextMargin.Left / wd, y));
                //下線を引く
                if (IsUnderLine)
                {
                    //線の高さを計算（線幅も可変させる）
                    var lH = (txtEX.Height / length - txtEX.Baseline) / 4 * (FontWeight == FontWeights.Bold ? 1.5 : 1);
                    //文字位置記録用カレント位置
                    int cp = 0;
                    //行数分だけループ
                    for (int i = 0; i < length; i++)
                    {
                        //カレント行の長さを計算
                        var l = lines[i].Length;
                        //カレント行に対応する矩形を求める
                        var rect = txtEX.BuildHighlightGeometry(new Point(TextMargin.Left / wd, y), cp, l).Bounds;
                        //線位置の計算（描画位置を文字列の下部に）
                        var bottom = rect.Bottom - lH;
                        //下線を引く
                        dc.DrawLine(new Pen(Foreground, lH), new Point(rect.Left, bottom), new Point(rect.Right, bottom));
                        //文字位置記録用カレント位置を次行用に変更
                        cp += l + 1;
                    }
                }
            }
            finally
            {
                // Removes the horizontal ScaleTransform pushed for the centred text.
                dc.Pop();
            }
        }
    }
}
