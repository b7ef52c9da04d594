using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 入力できる文字と長さを制限するテキストボックス。
    /// CheckLength を LengthCheck の数え方で超える文字と、CodeCheck・LengthCheck に合わない文字は入らない
    /// （入力・貼り付け・IME の確定のどれでも、入った分だけを削る）。
    /// </summary>
    public class LimitTextBox : TextBase
    {
        public static readonly DependencyProperty CheckLengthProperty =
            DependencyProperty.Register("CheckLength", typeof(int), typeof(LimitTextBox), new FrameworkPropertyMetadata(0, OnRuleChanged));

        public static readonly DependencyProperty LengthCheckProperty =
            DependencyProperty.Register("LengthCheck", typeof(LengthCheck), typeof(LimitTextBox), new FrameworkPropertyMetadata(LengthCheck.None, OnRuleChanged));

        public static readonly DependencyProperty CodeCheckProperty =
            DependencyProperty.Register("CodeCheck", typeof(CodeCheck), typeof(LimitTextBox), new FrameworkPropertyMetadata(CodeCheck.None, OnRuleChanged));

        /// <summary>空のまま確定したときに入れる文字列</summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(LimitTextBox), new FrameworkPropertyMetadata(null));

        /// <summary>最大の長さ（LengthCheck の数え方で）。0 以下なら制限しない。</summary>
        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        public LengthCheck LengthCheck
        {
            get { return (LengthCheck)GetValue(LengthCheckProperty); }
            set { SetValue(LengthCheckProperty, value); }
        }

        public CodeCheck CodeCheck
        {
            get { return (CodeCheck)GetValue(CodeCheckProperty); }
            set { SetValue(CodeCheckProperty, value); }
        }

        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            string text = Text ?? string.Empty;
            foreach (TextChange change in e.Changes)
            {
                if (change.AddedLength == 0)
                {
                    continue;
                }
                int caret;
                string fitted = TextLimit.Fit(text, change.Offset, change.AddedLength, CheckLength, CodeCheck, LengthCheck, out caret);
                if (fitted != text)
                {
                    // 直した文字列で TextChanged がもう一度来るので、ここでは終える
                    Text = fitted;
                    CaretIndex = caret;
                    return;
                }
            }
            base.OnTextChanged(e);
        }

        private static void OnRuleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (LimitTextBox)d;
            string text = box.Text ?? string.Empty;
            int caret;
            string fitted = TextLimit.Fit(text, 0, text.Length, box.CheckLength, box.CodeCheck, box.LengthCheck, out caret);
            if (fitted != text)
            {
                box.Text = fitted;
            }
        }

        protected override bool CheckValue(bool bCorrect)
        {
            string text = Text ?? string.Empty;
            int caret;
            string fitted = TextLimit.Fit(text, 0, text.Length, CheckLength, CodeCheck, LengthCheck, out caret);
            if (fitted == text)
            {
                return true;
            }
            if (bCorrect)
            {
                Text = fitted;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Text のバインド元へ書き込む
        /// </summary>
        protected override void SetValue()
        {
            BindingExpression exp = GetBindingExpression(TextProperty);
            if (exp != null)
            {
                exp.UpdateSource();
            }
        }

        protected override string GetDefaultText()
        {
            return DefaultText ?? string.Empty;
        }

        protected override void FormatText(bool bShort)
        {
        }
    }
}
