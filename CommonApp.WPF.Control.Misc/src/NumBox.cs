using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 数値の入力コントロール。テンプレートの NumBoxBase（PART_NumBoxBase）が入力を受け持ち、
    /// 設定と Value（双方向）はそのまま NumBoxBase に渡る。自身はタブ移動で止まらず、フォーカスを得ると
    /// NumBoxBase へ渡す。
    /// </summary>
    [TemplatePart(Name = PartNumBoxBase, Type = typeof(NumBoxBase))]
    public class NumBox : System.Windows.Controls.Control
    {
        private const string PartNumBoxBase = "PART_NumBoxBase";

        public static readonly DependencyProperty ValueProperty = NumBoxBase.ValueProperty.AddOwner(typeof(NumBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty IsReadOnlyProperty = NumBoxBase.IsReadOnlyProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty DecimalDigitProperty = NumBoxBase.DecimalDigitProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty RoundDownDigitProperty = NumBoxBase.RoundDownDigitProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty CheckLengthProperty = NumBoxBase.CheckLengthProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty CheckLengthIgnoreSignProperty = NumBoxBase.CheckLengthIgnoreSignProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty PositiveOnlyProperty = NumBoxBase.PositiveOnlyProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty MinValueProperty = NumBoxBase.MinValueProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty MaxValueProperty = NumBoxBase.MaxValueProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty MinusSignProperty = NumBoxBase.MinusSignProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty PreserveTrailingZeroProperty = NumBoxBase.PreserveTrailingZeroProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty DefaultValueProperty = NumBoxBase.DefaultValueProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty SetDefaultValueWhenEmptyProperty = NumBoxBase.SetDefaultValueWhenEmptyProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty CalculatorProperty = NumBoxBase.CalculatorProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty ForcedlySelectAllOnFocusProperty = NumBoxBase.ForcedlySelectAllOnFocusProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty RestoringProperty = NumBoxBase.RestoringProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty ReturnToMoveFocusProperty = NumBoxBase.ReturnToMoveFocusProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty WatermarkProperty = TextBase.WatermarkProperty.AddOwner(typeof(NumBox));
        public static readonly DependencyProperty HideWatermarkIfVisibilityIsHiddenProperty = TextBase.HideWatermarkIfVisibilityIsHiddenProperty.AddOwner(typeof(NumBox));

        /// <summary>true にすると、表示されしだい入力にフォーカスを置き、false に戻る</summary>
        public static readonly DependencyProperty InitialFocusProperty =
            DependencyProperty.Register("InitialFocus", typeof(bool), typeof(NumBox), new FrameworkPropertyMetadata(false, OnInitialFocusChanged));

        private NumBoxBase _box;

        static NumBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumBox), new FrameworkPropertyMetadata(typeof(NumBox)));
            IsTabStopProperty.OverrideMetadata(typeof(NumBox), new FrameworkPropertyMetadata(false));
        }

        public NumBox()
        {
            Loaded += (s, e) => TakeInitialFocus();
            IsVisibleChanged += (s, e) => TakeInitialFocus();
        }

        #region プロパティ

        public decimal? Value { get { return (decimal?)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public int DecimalDigit { get { return (int)GetValue(DecimalDigitProperty); } set { SetValue(DecimalDigitProperty, value); } }
        public int RoundDownDigit { get { return (int)GetValue(RoundDownDigitProperty); } set { SetValue(RoundDownDigitProperty, value); } }
        public int CheckLength { get { return (int)GetValue(CheckLengthProperty); } set { SetValue(CheckLengthProperty, value); } }
        public bool CheckLengthIgnoreSign { get { return (bool)GetValue(CheckLengthIgnoreSignProperty); } set { SetValue(CheckLengthIgnoreSignProperty, value); } }
        public bool PositiveOnly { get { return (bool)GetValue(PositiveOnlyProperty); } set { SetValue(PositiveOnlyProperty, value); } }
        public decimal? MinValue { get { return (decimal?)GetValue(MinValueProperty); } set { SetValue(MinValueProperty, value); } }
        public decimal? MaxValue { get { return (decimal?)GetValue(MaxValueProperty); } set { SetValue(MaxValueProperty, value); } }
        public MinusSignType MinusSign { get { return (MinusSignType)GetValue(MinusSignProperty); } set { SetValue(MinusSignProperty, value); } }
        public bool PreserveTrailingZero { get { return (bool)GetValue(PreserveTrailingZeroProperty); } set { SetValue(PreserveTrailingZeroProperty, value); } }
        public decimal? DefaultValue { get { return (decimal?)GetValue(DefaultValueProperty); } set { SetValue(DefaultValueProperty, value); } }
        public bool SetDefaultValueWhenEmpty { get { return (bool)GetValue(SetDefaultValueWhenEmptyProperty); } set { SetValue(SetDefaultValueWhenEmptyProperty, value); } }
        public bool Calculator { get { return (bool)GetValue(CalculatorProperty); } set { SetValue(CalculatorProperty, value); } }
        public bool ForcedlySelectAllOnFocus { get { return (bool)GetValue(ForcedlySelectAllOnFocusProperty); } set { SetValue(ForcedlySelectAllOnFocusProperty, value); } }
        public bool Restoring { get { return (bool)GetValue(RestoringProperty); } set { SetValue(RestoringProperty, value); } }
        public bool ReturnToMoveFocus { get { return (bool)GetValue(ReturnToMoveFocusProperty); } set { SetValue(ReturnToMoveFocusProperty, value); } }
        public string Watermark { get { return (string)GetValue(WatermarkProperty); } set { SetValue(WatermarkProperty, value); } }
        public bool HideWatermarkIfVisibilityIsHidden { get { return (bool)GetValue(HideWatermarkIfVisibilityIsHiddenProperty); } set { SetValue(HideWatermarkIfVisibilityIsHiddenProperty, value); } }
        public bool InitialFocus { get { return (bool)GetValue(InitialFocusProperty); } set { SetValue(InitialFocusProperty, value); } }

        /// <summary>入力（テンプレートの NumBoxBase）にキーボードフォーカスがあるか</summary>
        public bool HasFocus
        {
            get { return IsKeyboardFocusWithin; }
        }

        #endregion

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _box = GetTemplateChild(PartNumBoxBase) as NumBoxBase;
        }

        /// <summary>
        /// 自身がフォーカスを得たら（Focus() 等）入力へ渡す
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this && _box != null)
            {
                _box.Focus();
                e.Handled = true;
            }
        }

        private static void OnInitialFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NumBox)d).TakeInitialFocus();
        }

        private void TakeInitialFocus()
        {
            if (!InitialFocus || !IsLoaded || !IsVisible)
            {
                return;
            }
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
            {
                if (!InitialFocus) return;
                ApplyTemplate();
                if (_box != null && _box.Focus())
                {
                    InitialFocus = false;
                }
            }));
        }
    }
}
