using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 数値の入力ボックス。Value（decimal?）を持ち、表示は桁区切りと MinusSign の形、
    /// 入力中は桁区切りのない形にする。確定時に範囲（PositiveOnly、MinValue/MaxValue、CheckLength、
    /// RoundDownDigit）に合わせて直す。Text をバインドして使うこともできる（その場合は桁区切りを付けない）。
    /// </summary>
    public class NumBoxBase : TextBase
    {
        #region 依存プロパティ定義

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal?), typeof(NumBoxBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>表示する小数点以下の桁数</summary>
        public static readonly DependencyProperty DecimalDigitProperty =
            DependencyProperty.Register("DecimalDigit", typeof(int), typeof(NumBoxBase), new FrameworkPropertyMetadata(0, OnDisplayChanged));

        /// <summary>入力できる小数点以下の桁数（超える分は切り捨てる）</summary>
        public static readonly DependencyProperty RoundDownDigitProperty =
            DependencyProperty.Register("RoundDownDigit", typeof(int), typeof(NumBoxBase), new FrameworkPropertyMetadata(0));

        /// <summary>数字の最大桁数（0 以下なら制限しない）</summary>
        public static readonly DependencyProperty CheckLengthProperty =
            DependencyProperty.Register("CheckLength", typeof(int), typeof(NumBoxBase), new FrameworkPropertyMetadata(12));

        /// <summary>桁数に負号を数えない</summary>
        public static readonly DependencyProperty CheckLengthIgnoreSignProperty =
            DependencyProperty.Register("CheckLengthIgnoreSign", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty PositiveOnlyProperty =
            DependencyProperty.Register("PositiveOnly", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(decimal?), typeof(NumBoxBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(decimal?), typeof(NumBoxBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty MinusSignProperty =
            DependencyProperty.Register("MinusSign", typeof(MinusSignType), typeof(NumBoxBase), new FrameworkPropertyMetadata(MinusSignType.Minus, OnDisplayChanged));

        /// <summary>表示の小数で末尾の 0 を残す</summary>
        public static readonly DependencyProperty PreserveTrailingZeroProperty =
            DependencyProperty.Register("PreserveTrailingZero", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false, OnDisplayChanged));

        /// <summary>空のまま確定したときの値（null なら null のまま）</summary>
        public static readonly DependencyProperty DefaultValueProperty =
            DependencyProperty.Register("DefaultValue", typeof(decimal?), typeof(NumBoxBase), new FrameworkPropertyMetadata(null));

        /// <summary>空のまま確定したとき、DefaultValue を文字としても入れる（false なら Value だけが DefaultValue になる）</summary>
        public static readonly DependencyProperty SetDefaultValueWhenEmptyProperty =
            DependencyProperty.Register("SetDefaultValueWhenEmpty", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        /// <summary>四則演算の式を入力でき、確定時に計算する</summary>
        public static readonly DependencyProperty CalculatorProperty =
            DependencyProperty.Register("Calculator", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        /// <summary>フォーカスを得たとき、空でも全選択する</summary>
        public static readonly DependencyProperty ForcedlySelectAllOnFocusProperty =
            DependencyProperty.Register("ForcedlySelectAllOnFocus", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        /// <summary>Esc でフォーカスを得たときの値に戻す（false なら Esc は親へ渡す）</summary>
        public static readonly DependencyProperty RestoringProperty =
            DependencyProperty.Register("Restoring", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        /// <summary>Enter で次のコントロールへ移る（Shift+Enter で前へ）</summary>
        public static readonly DependencyProperty ReturnToMoveFocusProperty =
            DependencyProperty.Register("ReturnToMoveFocus", typeof(bool), typeof(NumBoxBase), new FrameworkPropertyMetadata(false));

        #endregion

        /// <summary>自分で Value を書いている間は、Value の変更で文字列を書き直さない</summary>
        private bool _settingValue;

        /// <summary>フォーカスを得たときの文字列（Restoring 用）</summary>
        private string _textOnFocus;

        static NumBoxBase()
        {
            TextAlignmentProperty.OverrideMetadata(typeof(NumBoxBase), new FrameworkPropertyMetadata(TextAlignment.Right));
        }

        #region プロパティ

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

        public int RoundDownDigit
        {
            get { return (int)GetValue(RoundDownDigitProperty); }
            set { SetValue(RoundDownDigitProperty, value); }
        }

        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        public bool CheckLengthIgnoreSign
        {
            get { return (bool)GetValue(CheckLengthIgnoreSignProperty); }
            set { SetValue(CheckLengthIgnoreSignProperty, value); }
        }

        public bool PositiveOnly
        {
            get { return (bool)GetValue(PositiveOnlyProperty); }
            set { SetValue(PositiveOnlyProperty, value); }
        }

        public decimal? MinValue
        {
            get { return (decimal?)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public decimal? MaxValue
        {
            get { return (decimal?)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public MinusSignType MinusSign
        {
            get { return (MinusSignType)GetValue(MinusSignProperty); }
            set { SetValue(MinusSignProperty, value); }
        }

        public bool PreserveTrailingZero
        {
            get { return (bool)GetValue(PreserveTrailingZeroProperty); }
            set { SetValue(PreserveTrailingZeroProperty, value); }
        }

        public decimal? DefaultValue
        {
            get { return (decimal?)GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); }
        }

        public bool SetDefaultValueWhenEmpty
        {
            get { return (bool)GetValue(SetDefaultValueWhenEmptyProperty); }
            set { SetValue(SetDefaultValueWhenEmptyProperty, value); }
        }

        public bool Calculator
        {
            get { return (bool)GetValue(CalculatorProperty); }
            set { SetValue(CalculatorProperty, value); }
        }

        public bool ForcedlySelectAllOnFocus
        {
            get { return (bool)GetValue(ForcedlySelectAllOnFocusProperty); }
            set { SetValue(ForcedlySelectAllOnFocusProperty, value); }
        }

        public bool Restoring
        {
            get { return (bool)GetValue(RestoringProperty); }
            set { SetValue(RestoringProperty, value); }
        }

        public bool ReturnToMoveFocus
        {
            get { return (bool)GetValue(ReturnToMoveFocusProperty); }
            set { SetValue(ReturnToMoveFocusProperty, value); }
        }

        #endregion

        private NumberRule Rule
        {
            get
            {
                return new NumberRule
                {
                    CheckLength = CheckLength,
                    CheckLengthIgnoreSign = CheckLengthIgnoreSign,
                    PositiveOnly = PositiveOnly,
                    MinValue = MinValue,
                    MaxValue = MaxValue,
                    RoundDownDigit = RoundDownDigit,
                };
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as NumBoxBase;
            if (box != null && !box._settingValue)
            {
                box.ShowValue((decimal?)e.NewValue, box.IsKeyboardFocused);
            }
        }

        private static void OnDisplayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as NumBoxBase;
            if (box != null && !box.IsKeyboardFocused)
            {
                box.FormatText(false);
            }
        }

        private void ShowValue(decimal? value, bool bShort)
        {
            Text = bShort
                ? NumberFormat.FormatForEdit(value)
                : NumberFormat.Format(value, DecimalDigit, MinusSign, PreserveTrailingZero, !BindingOperations.IsDataBound(this, TextProperty));
        }

        #region TextBase

        protected override bool CheckValue(bool bCorrect)
        {
            decimal? value;
            bool parsed = NumberFormat.TryParse(Text, Calculator, out value);
            if (parsed && (!value.HasValue || Rule.Accepts(value.Value)))
            {
                return true;
            }
            if (bCorrect)
            {
                // 読めない文字列は確定済みの値に戻し、範囲外の値は範囲に入れる
                ShowValue(parsed ? Rule.Correct(value.Value) : Value, true);
                return true;
            }
            return false;
        }

        protected override void SetValue()
        {
            decimal? value;
            if (!NumberFormat.TryParse(Text, Calculator, out value))
            {
                return;
            }
            if (!value.HasValue)
            {
                value = DefaultValue;
            }
            _settingValue = true;
            try
            {
                Value = value;
            }
            finally
            {
                _settingValue = false;
            }
        }

        protected override string GetDefaultText()
        {
            return SetDefaultValueWhenEmpty ? NumberFormat.FormatForEdit(DefaultValue) : string.Empty;
        }

        protected override void FormatText(bool bShort)
        {
            decimal? value;
            if (NumberFormat.TryParse(Text, Calculator, out value) && value.HasValue)
            {
                ShowValue(value, bShort);
            }
        }

        protected override bool SelectsAllOnFocus()
        {
            return ForcedlySelectAllOnFocus || base.SelectsAllOnFocus();
        }

        #endregion

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            _textOnFocus = Text;
            base.OnGotKeyboardFocus(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                if (!NumberFormat.IsInputChar(c, Calculator, PositiveOnly))
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape && Restoring && !IsReadOnly)
            {
                Text = _textOnFocus;
                SelectAll();
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Enter && ReturnToMoveFocus)
            {
                Commit();
                bool back = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
                MoveFocus(new TraversalRequest(back ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next));
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
