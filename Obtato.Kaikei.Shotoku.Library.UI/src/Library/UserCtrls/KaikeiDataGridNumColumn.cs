/*
 * Defines a grid column for numbers that shows each cell in a read-only NumBlock and, while the
 * cell is being edited, in a NumBox editor. The column's settings are dependency properties on the
 * column. The two generate methods copy their current values onto each new element as plain
 * assignments, so a setting changed after an element is built does not reach that element. Both
 * elements bind to the property path of the column's Binding: the display element with a fresh
 * binding that keeps only that path, and the editor with a two-way one. The editor also receives
 * the column's IME attached settings and takes keyboard focus once it has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// Only the two element factories are overridden here; the properties below exist only to be
    /// handed on to the NumBox, and the display element uses just two of them.
    /// </summary>
    public class KaikeiDataGridNumColumn : KaikeiDataGridColumn
    {
        #region プロパティ

        /// <summary>
        /// コントロールにフォーカスがある状態でReturnが押されたときに、次のコントロールへ移動するか
        /// </summary>
        public bool ReturnToMoveFocus
        {
            get { return (bool)GetValue(ReturnToMoveFocusProperty); }
            set { SetValue(ReturnToMoveFocusProperty, value); }
        }

        /// <summary>
        /// 復元か取消かのフラグ
        /// </summary>
        public bool Restoring
        {
            get { return (bool)GetValue(RestoringProperty); }
            set { SetValue(RestoringProperty, value); }
        }

        /// <summary>
        /// チェックの桁数 (最大13桁)
        /// </summary>
        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        /// <summary>
        /// 小数点以下の文字数
        /// </summary>
        public int DecimalDigit
        {
            get { return (int)GetValue(DecimalDigitProperty); }
            set { SetValue(DecimalDigitProperty, value); }
        }

        /// <summary>
        /// 桁数チェックで符号を無視するかどうか
        /// </summary>
        public bool CheckLengthIgnoreSign
        {
            get { return (bool)GetValue(CheckLengthIgnoreSignProperty); }
            set { SetValue(CheckLengthIgnoreSignProperty, value); }
        }

        /// <summary>
        /// 正の値のみ許可するかどうか
        /// </summary>
        public bool PositiveOnly
        {
            get { return (bool)GetValue(PositiveOnlyProperty); }
            set { SetValue(PositiveOnlyProperty, value); }
        }

        /// <summary>
        /// 電卓機能を持たせるかどうか
        /// </summary>
        public bool Calculator
        {
            get { return (bool)GetValue(CalculatorProperty); }
            set { SetValue(CalculatorProperty, value); }
        }

        /// <summary>
        /// 負の値の時にマイナス記号をつけるかどうか
        /// </summary>
        public MinusSignType MinusSign
        {
            get { return (MinusSignType)GetValue(MinusSignProperty); }
            set { SetValue(MinusSignProperty, value); }
        }

        /// <summary>
        /// 初期値
        /// 機能：値が空の場合にこの値が設定されます。
        /// 確定入力チェック等の処理後に実行されます。
        /// 0を設定した場合は、空ではないと判断される為に意図しない設定を行っても機能しません。
        /// 無効化する際には<see cref="NumBox.DefaultValue"/>にnullを設定してください。
        /// 空を許可する場合は<see cref="KaikeiDataGridNumColumn.SetDefaultValueWhenEmpty"/>にfalseを設定してください
        /// （<see cref="KaikeiDataGridNumColumn.SetDefaultValueWhenEmpty"/>=falseでも
        /// <see cref="KaikeiDataGridNumColumn.DefaultValue"/>に値が設定されていれば
        /// 最後に<see cref="KaikeiDataGridNumColumn.DefaultValue"/>の値がセットされます。
        /// </summary>
        public decimal? DefaultValue
        {
            get { return (decimal?)GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); }
        }

        /// <summary>
        /// 透かし文字列
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// 可視状態がHiddenのとき透かし文字列を非表示にするかどうか
        /// </summary>
        public bool HideWatermarkIfVisibilityIsHidden
        {
            get { return (bool)GetValue(HideWatermarkIfVisibilityIsHiddenProperty); }
            set { SetValue(HideWatermarkIfVisibilityIsHiddenProperty, value); }
        }

        /// <summary>
        /// 小数点以下が切り捨てられるとき、末尾の0を残すかどうか
        /// falseならば末尾の0を消す
        /// trueならば末尾の0を残す
        /// </summary>
        /// <example>
        /// decimalDigit = 3
        /// true -> 0.500 | false -> 0.5
        /// </example>
        public bool PreserveTrailingZero
        {
            get { return (bool)GetValue(PreserveTrailingZeroProperty); }
            set { SetValue(PreserveTrailingZeroProperty, value); }
        }

        /// <summary>
        /// 入力できる値の小数点以下の桁
        /// NumBox.DecimalDigit（表示非表示の制御）ではないので注意
        /// </summary>
        public int RoundDownDigit
        {
            get { return (int)GetValue(RoundDownDigitProperty); }
            set { SetValue(RoundDownDigitProperty, value); }
        }

        /// <summary>
        /// 入力できる最大の値
        /// </summary>
        public decimal? MaxValue
        {
            get { return (decimal?)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// 入力できる最小の値
        /// </summary>
        public decimal? MinValue
        {
            get { return (decimal?)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// フォーカスが当たったときに値を強制的に全選択状態にするかどうか
        /// </summary>
        public bool ForcedlySelectAllOnFocus
        {
            get { return (bool)GetValue(ForcedlySelectAllOnFocusProperty); }
            set { SetValue(ForcedlySelectAllOnFocusProperty, value); }
        }

        /// <summary>
        /// <see cref="NumBox.DefaultValue"/>の機能を無効化して、nullならtextにsetしない
        /// </summary>
        /// <remarks>
        /// trueならばtextは常に初期化される
        /// falseならば初期化されるのはPropertyの値でvalueの値は変更されない（書き換えても無駄）
        /// その時は別途inputTextの値を製品側で有効に使用すること
        /// </remarks>
        public bool SetDefaultValueWhenEmpty
        {
            get { return (bool)GetValue(SetDefaultValueWhenEmptyProperty); }
            set { SetValue(SetDefaultValueWhenEmptyProperty, value); }
        }

        #endregion

        #region プロパティ定義

        public static readonly DependencyProperty ReturnToMoveFocusProperty =
            DependencyProperty.Register(nameof(ReturnToMoveFocus), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(false));

        public static readonly DependencyProperty RestoringProperty =
            DependencyProperty.Register(nameof(Restoring), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(false));

        /// <summary>
        /// Defaults to 12 digits. The summary's 13-digit maximum is not checked in this class; the
        /// value is passed to NumBox as it stands.
        /// </summary>
        public static readonly DependencyProperty CheckLengthProperty =
            DependencyProperty.Register(nameof(CheckLength), typeof(int), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(12));

        public static readonly DependencyProperty DecimalDigitProperty =
            DependencyProperty.Register(nameof(DecimalDigit), typeof(int), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(0));

        /// <summary>
        /// Defaults to true, so unless a column sets otherwise, sign characters are left out of the
        /// length check.
        /// </summary>
        public static readonly DependencyProperty CheckLengthIgnoreSignProperty =
            DependencyProperty.Register(nameof(CheckLengthIgnoreSign), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(true));

        /// <summary>
        /// Defaults to true, so a column must set this to false explicitly before negative values
        /// are allowed.
        /// </summary>
        public static readonly DependencyProperty PositiveOnlyProperty =
            DependencyProperty.Register(nameof(PositiveOnly), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(true));

        public static readonly DependencyProperty CalculatorProperty =
            DependencyProperty.Register(nameof(Calculator), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(false));

        public static readonly DependencyProperty MinusSignProperty =
            DependencyProperty.Register(nameof(MinusSign), typeof(MinusSignType), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(MinusSignType.None));

        /// <summary>
        /// The default is decimal zero rather than null, so the default-value behaviour described
        /// on DefaultValue is active unless the column sets it to null.
        /// </summary>
        public static readonly DependencyProperty DefaultValueProperty =
            DependencyProperty.Register(nameof(DefaultValue), typeof(decimal?), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(decimal.Zero));

        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(null));

        public static readonly DependencyProperty HideWatermarkIfVisibilityIsHiddenProperty =
            DependencyProperty.Register(nameof(HideWatermarkIfVisibilityIsHidden), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(true));

        public static readonly DependencyProperty PreserveTrailingZeroProperty =
            DependencyProperty.Register(nameof(PreserveTrailingZero), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(false));

        /// <summary>
        /// RoundDownDigit, the digits accepted after the point, is separate from DecimalDigit, the
        /// digits shown. Both default to 0 and are copied to the editor independently, so they must
        /// be set together to get, for example, two digits entered and two shown.
        /// </summary>
        public static readonly DependencyProperty RoundDownDigitProperty =
            DependencyProperty.Register(nameof(RoundDownDigit), typeof(int), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(0));

        /// <summary>
        /// Null, the default, places no upper bound on the editor; MinValue below works the same
        /// way for the lower bound.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register(nameof(MaxValue), typeof(decimal?), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(null));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register(nameof(MinValue), typeof(decimal?), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(null));

        /// <summary>
        /// ControlType="Hidden"であって
        /// かつ、focusValueがnullのとき（フォーカスが当たった後、DefaultValueからロードするようなとき）でも
        /// フォーカスが当たったときに値を全選択状態にするかどうか。
        /// 製品固有の機能を使わせないために必要（DefaultValueを無効にした状態と違いフォーカス制御を変更しようがないため）
        /// </summary>
        public static readonly DependencyProperty ForcedlySelectAllOnFocusProperty =
            DependencyProperty.Register(nameof(ForcedlySelectAllOnFocus), typeof(bool), typeof(KaikeiDataGridNumColumn), new UIPropertyMetadata(false));

        /// <summary>
        /// Defaults to false. Per the DefaultValue notes, a non-null DefaultValue is still applied
        /// at the end even when this is false.
        /// </summary>
        public static readonly DependencyProperty SetDefaultValueWhenEmptyProperty =
            DependencyProperty.Register(nameof(SetDefaultValueWhenEmpty), typeof(bool), typeof(KaikeiDataGridNumColumn), new PropertyMetadata(false));

        #endregion

        /// <summary>
        /// Builds the element shown when the cell is not being edited. Only DecimalDigit and
        /// MinusSign reach it, so the range, length and default-value settings affect the editor
        /// alone.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new NumBlock
                {
                    Margin = new Thickness(4),
                    DecimalDigit = this.DecimalDigit,
                    MinusSign = this.MinusSign
                };
            // The new Binding keeps only the Path of the column's Binding, so its mode, converter,
            // format or source are not carried over to the display. The cast requires the column's
            // Binding to be a System.Windows.Data.Binding.
            var bind = new Binding { Path = (this.Binding as Binding).Path };
            textBlock.SetBinding(NumBlock.ValueProperty, bind);

            return textBlock;
        }

        /// <summary>
        /// Runs each time a cell enters edit mode and builds a new NumBox. The initializer copies
        /// every property this column declares, so a new column setting needs both a dependency
        /// property above and an entry here.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var textBox = new NumBox
            {
                Calculator = this.Calculator,
                CheckLengthIgnoreSign = this.CheckLengthIgnoreSign,
                CheckLength = this.CheckLength,
                DecimalDigit = this.DecimalDigit,
                DefaultValue = this.DefaultValue,
                ForcedlySelectAllOnFocus = this.ForcedlySelectAllOnFocus,
                HideWatermarkIfVisibilityIsHidden = this.HideWatermarkIfVisibilityIsHidden,
                MaxValue = this.MaxValue,
                MinusSign = this.MinusSign,
                MinValue = this.MinValue,
                PositiveOnly = this.PositiveOnly,
                PreserveTrailingZero = this.PreserveTrailingZero,
                Restoring = this.Restoring,
                ReturnToMoveFocus = this.ReturnToMoveFocus,
                RoundDownDigit = this.RoundDownDigit,
                SetDefaultValueWhenEmpty = this.SetDefaultValueWhenEmpty,
                Watermark = this.Watermark,
            };
            // A local Foreground value takes precedence over whatever the cell passes down, such
            // as a selected row's highlight brush, so the edited text is drawn in the system
            // control-text colour.
            textBox.Foreground = SystemColors.ControlTextBrush;

            // The column is not part of the visual tree, so IME attached values set on it would
            // never reach the editor. They are read from the column and set on the NumBox
            // explicitly.
            var mode = ImeControl.GetMode(this);
            var useIme = ImeControl.GetUseIme(this);
            var useRoman = ImeControl.GetUseRoman(this);
            ImeControl.SetMode(textBox, mode);
            ImeControl.SetUseIme(textBox, useIme);
            ImeControl.SetUseRoman(textBox, useRoman);

            // TwoWay makes edits flow back to the data item. As in the display element, only the
            // Path of the column's Binding is reused.
            var bind = new Binding { Path = (this.Binding as Binding).Path, Mode = BindingMode.TwoWay };
            textBox.SetBinding(NumBox.ValueProperty, bind);

            // The inner NumBoxBase is looked up once the editor has loaded, when its visual
            // children exist. Focusing it lets keystrokes go straight to the input part instead of
            // the outer NumBox.
            textBox.Loaded += (s, e) => VisualUtility.FindVisualChild<NumBoxBase>(textBox).Focus();

            return textBox;
        }
    }
}
