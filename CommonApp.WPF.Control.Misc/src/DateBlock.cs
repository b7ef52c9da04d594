using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 日付を DateBox と同じ形で表示するテキストブロック
    /// </summary>
    public class DateBlock : TextBlock
    {
        public static readonly DependencyProperty DateProperty =
            DependencyProperty.Register("Date", typeof(System.DateTime?), typeof(DateBlock), new FrameworkPropertyMetadata(null, OnFormatChanged));

        public static readonly DependencyProperty DateFormatProperty =
            DependencyProperty.Register("DateFormat", typeof(DEF), typeof(DateBlock), new FrameworkPropertyMetadata(DEF.和暦, OnFormatChanged));

        public System.DateTime? Date
        {
            get { return (System.DateTime?)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public DEF DateFormat
        {
            get { return (DEF)GetValue(DateFormatProperty); }
            set { SetValue(DateFormatProperty, value); }
        }

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var block = (DateBlock)d;
            block.Text = DateFormatter.DateFormat(block.Date, block.DateFormat, false);
        }
    }
}
