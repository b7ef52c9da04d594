using System.Windows;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 日付の入力ボックス。Date（DateTime?）を持ち、表示は DateFormat の形、入力中は短い形にする。
    /// 西暦・和暦（英字略号）・8桁の数字を受け付け、読めない文字列は確定時に元の日付に戻す。
    /// </summary>
    public class DateBoxBase : TextBase
    {
        public static readonly DependencyProperty DateProperty =
            DependencyProperty.Register("Date", typeof(System.DateTime?), typeof(DateBoxBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDateChanged));

        public static readonly DependencyProperty DateFormatProperty =
            DependencyProperty.Register("DateFormat", typeof(DEF), typeof(DateBoxBase), new FrameworkPropertyMetadata(DEF.和暦, OnDateChanged));

        private bool _settingDate;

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

        private static void OnDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as DateBoxBase;
            if (box != null && !box._settingDate)
            {
                box.Text = DateFormatter.DateFormat(box.Date, box.DateFormat, box.IsKeyboardFocused);
            }
        }

        protected override bool CheckValue(bool bCorrect)
        {
            System.DateTime? date;
            if (DateFormatter.TryParse(Text, out date))
            {
                return true;
            }
            if (bCorrect)
            {
                Text = DateFormatter.DateFormat(Date, DateFormat, true);
                return true;
            }
            return false;
        }

        protected override void SetValue()
        {
            System.DateTime? date;
            if (!DateFormatter.TryParse(Text, out date))
            {
                return;
            }
            _settingDate = true;
            try
            {
                Date = date;
            }
            finally
            {
                _settingDate = false;
            }
        }

        protected override string GetDefaultText()
        {
            return string.Empty;
        }

        protected override void FormatText(bool bShort)
        {
            System.DateTime? date;
            if (DateFormatter.TryParse(Text, out date) && date.HasValue)
            {
                Text = DateFormatter.DateFormat(date, DateFormat, bShort);
            }
        }

        /// <summary>
        /// 数字、文字（元号の英字・漢字、年月日）、区切り（/ . -）だけを受け付ける
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                if (!char.IsLetterOrDigit(c) && "/.-／．－".IndexOf(c) < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }
    }
}
