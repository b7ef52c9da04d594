using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 数値を表示するテキストブロック。Value を NumBox と同じ形（桁区切り、DecimalDigit、MinusSign）で示す。
    /// 空のときは Watermark を WatermarkColor で示す。
    /// </summary>
    public class NumBlock : TextBlock
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal?), typeof(NumBlock), new FrameworkPropertyMetadata(null, OnFormatChanged));

        public static readonly DependencyProperty DecimalDigitProperty =
            DependencyProperty.Register("DecimalDigit", typeof(int), typeof(NumBlock), new FrameworkPropertyMetadata(0, OnFormatChanged));

        public static readonly DependencyProperty MinusSignProperty =
            DependencyProperty.Register("MinusSign", typeof(MinusSignType), typeof(NumBlock), new FrameworkPropertyMetadata(MinusSignType.Minus, OnFormatChanged));

        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(NumBlock), new FrameworkPropertyMetadata(null, OnFormatChanged));

        public static readonly DependencyProperty WatermarkColorProperty =
            DependencyProperty.Register("WatermarkColor", typeof(Color), typeof(NumBlock), new FrameworkPropertyMetadata(Colors.Gray, OnFormatChanged));

        static NumBlock()
        {
            TextAlignmentProperty.OverrideMetadata(typeof(NumBlock), new FrameworkPropertyMetadata(TextAlignment.Right));
        }

        public decimal? Value
        {
            get { return (decimal?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int DecimalDigit
        {
            get { return (int)GetValue(DecimalDigitProperty); }
            set { SetValue(DecimalDigitProperty, value); }
        }

        public MinusSignType MinusSign
        {
            get { return (MinusSignType)GetValue(MinusSignProperty); }
            set { SetValue(MinusSignProperty, value); }
        }

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public Color WatermarkColor
        {
            get { return (Color)GetValue(WatermarkColorProperty); }
            set { SetValue(WatermarkColorProperty, value); }
        }

        /// <summary>Value を一度でも示したか（Text を直接バインドして使うときは Value の設定で上書きしない）</summary>
        private bool _showsValue;

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var block = (NumBlock)d;
            if (e.Property == ValueProperty)
            {
                block._showsValue = true;
            }
            if (!block._showsValue)
            {
                return;
            }
            string text = NumberFormat.Format(block.Value, block.DecimalDigit, block.MinusSign, false, true);
            if (text.Length == 0 && !string.IsNullOrEmpty(block.Watermark))
            {
                block.Inlines.Clear();
                block.Inlines.Add(new Run(block.Watermark) { Foreground = new SolidColorBrush(block.WatermarkColor) });
                return;
            }
            block.SetCurrentValue(TextProperty, text);
        }
    }
}
