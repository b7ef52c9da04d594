/*
 * A TextBlock that animates its Width from 0 up to the measured width of its text over 0.8 seconds
 * each time it becomes visible, so the text unrolls from the left. OnInitialized measures the text
 * once into ScrollWidth. The IsVisibleChanged handler registered in the constructor reads that
 * width, and it does nothing when UseScroll is false.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// ポップなスクロールテキストのコントロール　Popの浸透に貢献します
    /// </summary>
    public class ScrollText : TextBlock
    {
        /// <summary>
        /// 開展開展開テキストを書くとき使う
        /// </summary>
        public bool UseScroll
        {
            get { return (bool)GetValue(UseScrollProperty); }
            set { SetValue(UseScrollProperty, value); }
        }

        /// <summary>
        /// 開展開展開テキストを書くとき使う
        /// </summary>
        public static readonly DependencyProperty UseScrollProperty =
            DependencyProperty.Register("UseScroll", typeof(bool), typeof(ScrollText), new UIPropertyMetadata(true));

        /// <summary>
        /// 展開先の横幅
        /// </summary>
        private double ScrollWidth;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScrollText()
        {
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(ScrollText_IsVisibleChanged);
        }

        /// <summary>
        /// コンストラクタが起動、Calcの出す幅はここで取らないと正確なのが出ないのでご注意を
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Measuring here sees Text, FontFamily and FontSize as already set from XAML. The
            // width is computed once, so later text changes do not update ScrollWidth. Style,
            // weight and stretch are fixed to Normal regardless of the control's own values.
            FormattedText formattedText;
            //widthを伸ばす
            formattedText = new FormattedText(
            this.Text,
            CultureInfo.CurrentCulture,
            FlowDirection.LeftToRight,
            new Typeface(this.FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
            this.FontSize,
            this.Foreground);

            ScrollWidth = formattedText.Width;
        }

        /// <summary>
        /// 登場した
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ScrollText_IsVisibleChanged(object d, DependencyPropertyChangedEventArgs e)
        {
            // Skipped in the designer, so design surfaces show the text without animating.
            if (DesignerProperties.GetIsInDesignMode(d as DependencyObject)) return;
            ScrollText child = d as ScrollText;
            if (!child.UseScroll) return;
            //登場したら動かす
            if (e.Property == ScrollText.IsVisibleProperty && (bool)e.NewValue)
            {
                // From is 0 on every start, so each time the control becomes visible the text
                // collapses and unrolls again; after the animation ends it keeps holding Width at
                // ScrollWidth.
                DoubleAnimation scroll = new DoubleAnimation();
                scroll.From = 0;
                scroll.To = child.ScrollWidth;
                scroll.Duration = new Duration(TimeSpan.FromSeconds(0.8));
                child.BeginAnimation(WidthProperty, scroll);
            }
        }
    }
}
