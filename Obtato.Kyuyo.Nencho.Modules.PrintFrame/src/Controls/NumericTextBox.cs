/*
 * Text box that accepts only whole numbers within a digit-count limit and a value range, and turns
 * MistyRose while its text is invalid. Each text change re-validates the text and sets the
 * background. On focus loss, invalid text is replaced by CurrentValue, the last accepted number.
 * Valid text is parsed into CurrentValue and rewritten without leading zeros. The input method is
 * disabled and non-digit keys are marked handled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls {
    /// <summary>
    /// 数値のみを入力許可するテキストボックスクラス
    /// </summary>
    public class NumericTextBox : TextBox {

        /// <summary>
        /// Last accepted value, defaulting to 1; it is what the box shows again when the user
        /// leaves invalid text.
        /// </summary>
        public static readonly DependencyProperty CurrentValueProperty =
            DependencyProperty.Register("CurrentValue", typeof(int), typeof(NumericTextBox), new PropertyMetadata(1));

        /// <summary>
        /// 0のみトリムするときに使用
        /// </summary>
        private readonly char[] zero;

        /// <summary>
        /// The validate brush
        /// </summary>
        SolidColorBrush validateBrush = Brushes.White;

        /// <summary>
        /// The invalidate brush
        /// </summary>
        SolidColorBrush invalidateBrush = Brushes.MistyRose;

        /// <summary>
        /// The is invalidate
        /// </summary>
        private bool isInvalidate;

        /// <summary>
        /// Gets or sets the minimum range.
        /// </summary>
        /// <value>The minimum range.</value>
        public int RangeMin {
            set {
                this._rangeMin = value;
            }
            get {
                return this._rangeMin;
            }
        }
        private int _rangeMin = 1;

        /// <summary>
        /// Gets or sets the maximum range.
        /// </summary>
        /// <value>The maximum range.</value>
        public int RangeMax {
            set {
                this._rangeMax = value;
            }
            get {
                return this._rangeMax;
            }
        }
        /// <summary>
        /// The default bounds of 1 to 9999 fit within the default four-digit limit.
        /// </summary>
        private int _rangeMax = 9999;

        /// <summary>
        /// 入力可能最小桁カンスウ
        /// </summary>
        /// <remarks>この値より大きい場合、入力許可する</remarks>
        public int MinInputDegit {
            get {
                return minInputDegit;
            }
            set {
                minInputDegit = value;
            }
        }
        private int minInputDegit = 1;

        /// <summary>
        /// 入力可能桁カンスウ
        /// </summary>
        /// <remarks>この値より大きい場合、入力許可しない</remarks>
        public int MaxInputDegit {
            get {
                return maxInputDegit;
            }
            set {
                maxInputDegit = value;
            }
        }

        private int maxInputDegit = 4;
        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public int CurrentValue {
            get {
                return (int)GetValue(CurrentValueProperty);
            }
            set {
                SetValue(CurrentValueProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBox"/> class.
        /// </summary>
        /// <remarks></remarks>
        public NumericTextBox() {
            this.zero = new char[] { '0' };
            this.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
            this.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            TextAlignment = System.Windows.TextAlignment.Right;
            // Input method editing is turned off for this box, so text is not composed through an
            // IME.
            System.Windows.Input.InputMethod.SetIsInputMethodEnabled(this, false);
        }

        /// <summary>
        /// キー押したとき
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnKeyDown(KeyEventArgs e) {
            // Base handling runs first; afterwards keys other than top-row digits, keypad digits
            // and Tab are marked handled.
            base.OnKeyDown(e);
            //数値を枠に入力できるよう半角数字キー(34～43)、テンキー（74～83)、tabキー以外のキー入力を制限
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9) && e.Key != Key.Tab) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// テキストが変更されたとき、入力値を検証して背景色を切り替える。
        /// </summary>
        /// <remarks></remarks>
        protected override void OnTextChanged(TextChangedEventArgs e) {
            base.OnTextChanged(e);
            // The result is stored so OnLostFocus can tell whether the last edit was invalid.
            this.isInvalidate = (this.CheckIsValidateInputNumeric()) ? false : true;
            this.SetBackground();
        }

        /// <summary>
        /// Sets the background.
        /// </summary>
        /// <remarks></remarks>
        private void SetBackground() {
            this.Background = (isInvalidate) ? invalidateBrush : validateBrush;
        }

        /// <summary>
        /// Checks the is validate.
        /// </summary>
        /// <returns></returns>
        private bool CheckIsValidateInputNumeric() {
            bool isOk = false;
            string text = this.Text;
            // Both the ASCII space and the full-width ideographic space make the text invalid.
            bool isSpaceExists = ((text.IndexOf(" ") != -1) || (text.IndexOf("　") != -1)) ? true : false;
            // Length is checked on the raw text with leading zeros included: with the default
            // limit of 1 to 4 digits, "0012" passes but "00012" fails.
            if (text.Length < minInputDegit || text.Length > maxInputDegit || isSpaceExists) {
                return false;
            }
            int validateInt;
            // Leading zeros are trimmed before parsing, so "0" or "00" become empty, fail to parse
            // and count as invalid; "0012" parses as 12 and is then checked against RangeMin and
            // RangeMax.
            if (int.TryParse(Text.TrimStart(this.zero), out validateInt)) {
                if (validateInt >= this._rangeMin && validateInt <= this._rangeMax) {
                    isOk = true;
                }
            }
            return isOk;
        }

        /// <summary>
        /// 値と関わらず、User説明を参考にした場合、Textに0がある場合、回数をトリムする。
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnLostFocus(RoutedEventArgs e) {
            // The text is checked again as well, since RangeMax or the digit limits may have
            // changed after the last edit.
            if (isInvalidate || !this.CheckIsValidateInputNumeric()) {
                this.Text = this.CurrentValue.ToString();
            } else {
                // Parsing and rewriting normalizes the display, e.g. "0012" becomes CurrentValue
                // 12 and the text "12".
                this.CurrentValue = int.Parse(this.Text);
                this.Text = this.CurrentValue.ToString();
            }
            this.SetBackground();
            // Setting Text above re-ran OnTextChanged; the flag is cleared afterwards so the next
            // focus loss starts from a valid state.
            this.isInvalidate = false;
            base.OnLostFocus(e);
        }
    }
}
