/*
 * Lets the user print all pages or a start-to-end page range. Keystrokes are filtered to digits,
 * and each text change stores a validation result in isInvalidate. When a box loses focus, that
 * stored result decides whether the value is restored, aligned with the other box or accepted. The
 * presenter's view is then asked to recount the pages to print. Accepted numbers live in _startNo
 * and _endNo, which RangeList and GetActualPageNumber read. The radio buttons set the model's
 * TargetType, and UpdateMaxPageNumber clamps the range to the page count reported by the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls {
    /// <summary>
    /// 印刷対象範囲選択ユーザコントロールクラス
    /// </summary>
    public partial class KyuyoPrintRangeControl : PrintControlBase {

        /// <summary>
        /// 入力可能桁カンスウ
        /// </summary>
        /// <remarks>この値より大きい場合、入力許可しない</remarks>
        private const int minInputDegit = 0;
        /// <summary>
        /// 入力可能桁カンスウ
        /// </summary>
        /// <remarks>この値より大きい場合、入力許可しない</remarks>
        private const int maxInputDegit = 4;

        /// <summary>
        /// Trim set used to drop leading zeros from an accepted page number.
        /// </summary>
        private readonly char[] zero;

        private PrintViewPresenter _presenter;

        /// <summary>
        /// Gets the printing page number list.
        /// </summary>
        /// <value></value>
        /// <returns> <see cref="ReadOnlyCollection{T}"/></returns>
        /// <remarks></remarks>
        public ReadOnlyCollection<int> RangeList {
            // Returns null when all pages are targeted, so callers treat null as no restriction. A
            // limited range lists _startNo to _endNo inclusive, e.g. 3 and 5 give [3, 4, 5]; a
            // start above the end gives an empty list.
            get {
                List<int> pageList = null;
                if ((this.localModel.TargetType == PrintingTarget.Limited)) {
                    // 指定ページ印刷の場合
                    pageList = new List<int>();
                    // 開始ページから終了ページまでのページ番号のリストを作成
                    for (int printedPageNum = this._startNo; (printedPageNum <= this._endNo); printedPageNum++) {
                        if (!pageList.Contains(printedPageNum)) {
                            pageList.Add(printedPageNum);
                        }
                    }
                }
                if ((pageList == null)) {
                    return null;
                }
                return new ReadOnlyCollection<int>(pageList);
            }
        }

        private bool _isVisible;
        /// <summary>
        /// Result of the most recent text-change validation; FixNumericValue reads it on focus
        /// loss, and it is reset to None afterwards.
        /// </summary>
        private InvalidateFactor isInvalidate;
        private PrintingRangeModel localModel;
        /// <summary>
        /// Last accepted start and end page numbers; they are written back into the text boxes when
        /// new input is rejected.
        /// </summary>
        private int _startNo;
        private int _endNo;

        /// <summary>
        /// Gets the printing range.
        /// </summary>
        /// <value>The printing range.</value>
        public Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PrintingRangeModel Model {
            get {
                return this.localModel;
            }
        }

        /// <summary>
        /// Upper bound for page numbers; it stays effectively unlimited until UpdateMaxPageNumber
        /// copies a positive count from the presenter.
        /// </summary>
        private int maxPageNumber = int.MaxValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="KyuyoPrintRangeControl"/> class.
        /// </summary>
        /// <param name="model">上書き印刷の設定。プロパティの初期値などに使用されます。</param>
        /// <param name="presenter">印刷画面のプレゼンター</param>
        /// <param name="context">Internal coordination context</param>
        /// <exception cref="ArgumentException">
        /// <c>model</c> が <c>null</c> だったとき。
        /// </exception>
        public KyuyoPrintRangeControl(PrintingRangeModel model, PrintViewPresenter presenter, IPrintControlContext context)
            : base(context) {
            if (model == null) {
                throw new ArgumentException("model is null", "model");
            }

            _presenter = presenter;
            // Visibility follows IsSettingVisibility and is only applied in the Loaded handler,
            // not here.
            this._isVisible = model.IsSettingVisibility == Visibility.Visible;
            this.localModel = model;
            this.DataContext = this.localModel;
            this.InitializeComponent();
            this.zero = new char[] { '0' };
            int startNo;
            // Initial numbers are read from the text boxes after InitializeComponent has filled
            // them; text that is not an integer falls back to page 1.
            if (int.TryParse(StartTextBox.Text, out startNo)) {
                this._startNo = startNo;
            } else {
                this._startNo = 1;
            }
            int endNo;
            if (int.TryParse(EndTextBox.Text, out endNo)) {
                this._endNo = endNo;
            } else {
                this._endNo = 1;
            }
        }


        /// <summary>
        /// Handles the Loaded event of the KyuyoPrintRangeControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void KyuyoPrintRangeControl_Loaded(object sender, RoutedEventArgs e) {
            if (this._isVisible) {
                this.Visibility = Visibility.Visible;
            } else {
                this.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Initializes the controls.
        /// </summary>
        /// <remarks></remarks>
        public void InitControls() {
            // Resets the model to all pages with start and end zero; zero marks each bound as
            // unset, so UpdateMaxPageNumber later fills in 1 and the page count.
            this.localModel.TargetType = PrintingTarget.All;
            this.localModel.StartNo = 0;
            this.localModel.EndNo = 0;
            if ((this.localModel.TargetType == PrintingTarget.All)) {
                this.AllPageRadioButton.IsChecked = true;
            } else {
                this.PartialPageRadioButton.IsChecked = true;
            }
            // If the end box holds invalid text, it takes the start box's text and its invalid
            // background is cleared.
            if (this.CheckIsValidateInputNumeric(this.EndTextBox) != InvalidateFactor.None) {
                this.EndTextBox.Text = this.StartTextBox.Text;
                this.EndTextBox.Background = Brushes.White;
            }
        }
        /// <summary>
        /// TextBoxがキーダウンされたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void TextBox_KeyDown(object sender, KeyEventArgs e) {

            //数値を枠に入力できるよう半角数字キー(34～43)、テンキー（74～83)、tabキー以外のキー入力を制限
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9) && e.Key != Key.Tab) {
                e.Handled = true;
            }
        }
        /// <summary>
        /// TextBoxのテキストが変更する事象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
            TextBox tb = (TextBox)sender;
            // The result is kept in isInvalidate, so the validation of the last edit decides how
            // TextBox_LostFocus corrects the value.
            this.isInvalidate = this.CheckIsValidateInputNumeric(tb);
            this.SetTextBackground(tb, this.isInvalidate);
        }
        /// <summary>
        /// Sets the text box background.
        /// </summary>
        /// <param name="tb">対象テキストボックス。</param>
        /// <param name="invalidFactor">如果入力值是有效否则设为为Invalid。</param>
        /// <remarks></remarks>
        private void SetTextBackground(TextBox tb, InvalidateFactor invalidFactor) {
            if ((tb == null)) {
                return;
            }
            SolidColorBrush targetBrush = Brushes.White;
            SolidColorBrush invalidBrush = Brushes.MistyRose;
            // Any reason other than None shows the MistyRose background.
            if ((invalidFactor != InvalidateFactor.None)) {
                targetBrush = invalidBrush;
            }
            tb.Background = targetBrush;
        }
        /// <summary>
        /// テキストボックスに入力したテキストは印刷領域が正当かどうかをチェックする。
        /// </summary>
        /// <param name="checkingTextBox">チェック対象のテキストボックス</param>
        /// <returns>入力値が正しい場合はNone、正しくない場合はその理由を返却</returns>
        /// <remarks></remarks>
        private InvalidateFactor CheckIsValidateInputNumeric(TextBox checkingTextBox) {
            // OK以外は項目反転
            InvalidateFactor result = InvalidateFactor.None;
            string value = checkingTextBox.Text;
            int validInt;
            // 数値チェック
            if (!int.TryParse(value, out validInt)) {
                result = InvalidateFactor.OutOfRange;
                return result;
            }
            // Values outside 1 to maxPageNumber are OutOfRange.
            if (!this.CheckIsPageRange(value)) {
                result = InvalidateFactor.OutOfRange;
            } else {
                // While either box is still null, as when TextChanged fires during
                // InitializeComponent, the order check is skipped and the value counts as valid.
                if (this.StartTextBox != null && this.EndTextBox != null) {
                    int startNumber;
                    int endNumber;
                    if (int.TryParse(this.StartTextBox.Text, out startNumber) &&
                        int.TryParse(this.EndTextBox.Text, out endNumber)) {
                        // The checked box contributes its new value and the other box its current
                        // text, e.g. a start of 5 typed while the end shows 3 gives
                        // RangeInconsistensy; an unparsable other box gives OutOfRange.
                        int startNo = (checkingTextBox.Equals(this.StartTextBox)) ? validInt : startNumber;
                        int endNo = (checkingTextBox.Equals(this.EndTextBox)) ? validInt : endNumber;
                        result = (startNo <= endNo) ? InvalidateFactor.None : InvalidateFactor.RangeInconsistensy;
                    } else {
                        result = InvalidateFactor.OutOfRange;
                    }
                } else {
                    result = InvalidateFactor.None;
                }
            }
            return result;
        }

        /// <summary>
        /// チェック結果の値は印刷範囲に該当かどうか
        /// </summary>
        /// <param name="checkingText">The checking text.</param>
        /// <returns>指定した値が印刷範囲に該当の場合true、該当しないの場合は戻り値はfalse.</returns>
        /// <remarks></remarks>
        private bool CheckIsPageRange(string checkingText) {
            bool result = false;
            int intValue;
            if (int.TryParse(checkingText, out intValue)) {
                // Both ends are inclusive: with maxPageNumber 10, "0" and "11" fail and "10"
                // passes.
                result = (intValue > 0 && intValue <= this.maxPageNumber) ? true : false;
            }
            return result;
        }
        /// <summary>
        /// 数値入力のTextBoxからフォーカスが離れる際の事象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e) {
            TextBox tb = (TextBox)sender;
            // Correction runs before the recount so the presenter sees the accepted numbers;
            // clearing isInvalidate afterwards means a later focus loss without an edit simply
            // accepts the current text.
            FixNumericValue(tb);
            CalculateNumberOfPrinting();
            this.isInvalidate = InvalidateFactor.None;
        }
        /// <summary>
        /// 印刷行数をカウントする
        /// </summary>
        private void CalculateNumberOfPrinting() {
            if (this._presenter != null) {
                // Refreshes the view's count of pages to print and its print button; without a
                // presenter nothing happens.
                this._presenter.PrintView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
            }
        }
        /// <summary>
        /// 開始と終了番号のTextBoxの値補正処理する。
        /// </summary>
        /// <param name="tb"></param>
        /// <remarks></remarks>
        private void FixNumericValue(TextBox tb) {
            int fixedNum;
            bool isSuccessful = int.TryParse(tb.Text, out fixedNum);
            if (tb.Equals(this.StartTextBox)) {
                // Rejected or unparsable start text is replaced by the last accepted start number.
                if (this.isInvalidate == InvalidateFactor.OutOfRange || !isSuccessful) {
                    tb.Text = this._startNo.ToString();
                } else if (this.isInvalidate == InvalidateFactor.RangeInconsistensy) {
                    this._startNo = fixedNum;
                    this.SetTextBackground(tb, InvalidateFactor.None);
                    this._endNo = fixedNum;
                    this.EndTextBox.Text = this._startNo.ToString();
                } else {
                    // An accepted start is stored and its leading zeros are dropped, e.g. "007" is
                    // shown as "7".
                    this._startNo = fixedNum;
                    tb.Text = tb.Text.TrimStart(this.zero);
                }
            } else if (tb.Equals(this.EndTextBox)) {
                // The end box follows the same three cases; an end below the start pulls the start
                // down to it, e.g. end 2 against start 4 makes both 2.
                if (this.isInvalidate == InvalidateFactor.OutOfRange || !isSuccessful) {
                    tb.Text = this._endNo.ToString();
                } else if (this.isInvalidate == InvalidateFactor.RangeInconsistensy) {
                    this._endNo = fixedNum;
                    this.SetTextBackground(tb, InvalidateFactor.None);
                    this._startNo = fixedNum;
                    this.StartTextBox.Text = this._endNo.ToString();
                } else {
                    this._endNo = fixedNum;
                    tb.Text = tb.Text.TrimStart(this.zero);
                }
            }
        }

        /// <summary>
        /// Printerの最大ページ数を取得し、印刷範囲を補正する
        /// </summary>
        public void UpdateMaxPageNumber() {
            bool isUpdate = false;
            // The range is revisited only when the presenter reports a positive page count that
            // differs from the current limit.
            if (this._presenter != null && (this._presenter.InternalMaxNumberOfPage > 0) && this.maxPageNumber != this._presenter.InternalMaxNumberOfPage) {
                this.maxPageNumber = this._presenter.InternalMaxNumberOfPage;
                isUpdate = true;
            }

            if (isUpdate) {
                // A start past the new limit is clamped to it, and an unset model start of zero
                // becomes 1; e.g. limit 12 with start 15 gives 12.
                if ((this._startNo > this.maxPageNumber && this.maxPageNumber > 0) || this.localModel.StartNo == 0) {
                    this.localModel.StartNo = (this.localModel.StartNo == 0) ? 1 : this.maxPageNumber;
                    this._startNo = this.localModel.StartNo;
                    this.SetTextBackground(this.StartTextBox, InvalidateFactor.None);
                }
                // An end past the limit, or an unset end of zero, becomes the limit itself, so
                // after InitControls a 12-page count gives the range 1 to 12.
                if ((this._endNo > this.maxPageNumber && this.maxPageNumber > 0) || this.localModel.EndNo == 0) {
                    this.localModel.EndNo = this.maxPageNumber;
                    this._endNo = this.localModel.EndNo;
                    this.SetTextBackground(this.EndTextBox, InvalidateFactor.None);
                }
                this.CalculateNumberOfPrinting();
            }
        }


        /// <summary>
        /// Handles the Checked event of the RadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e) {
            if (this.localModel != null) {
                // Checking this button means all pages; the Unchecked handler below switches the
                // model to the limited range.
                this.localModel.TargetType = PrintingTarget.All;
            }
            this.CalculateNumberOfPrinting();
        }

        /// <summary>
        /// Handles the Unchecked event of the RadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void RadioButton_Unchecked(object sender, RoutedEventArgs e) {
            if (this.localModel != null) {
                // Unchecking switches to the start-to-end range, which makes RangeList non-null.
                this.localModel.TargetType = PrintingTarget.Limited;
            }
            this.CalculateNumberOfPrinting();
        }
#pragma warning disable 1591,0105
        /// <summary>
        /// 入力数値の有効性の理由
        /// </summary>
        /// <remarks></remarks>
        private enum InvalidateFactor {
            /// <summary>
            /// 無効の影響なし
            /// </summary>
            None = 0,
            /// <summary>
            /// 入力値が範囲外
            /// </summary>
            OutOfRange = 1,
            /// <summary>
            /// 開始ページより終了ページより大きい
            /// </summary>
            RangeInconsistensy = 2
        }
#pragma warning restore 1591,0105

        /// <summary>
        /// Gets the actual page number.
        /// </summary>
        /// <param name="maxPageNumber">The max page number.</param>
        /// <returns></returns>
        internal int GetActualPageNumber(int maxPageNumber) {
            // Without a range restriction the result is the given maximum; otherwise it counts the
            // range pages not above it, e.g. range 3 to 8 with maximum 5 gives 3.
            int numberOfPage = maxPageNumber;
            if (this.RangeList != null) {
                numberOfPage = 0;
                this.RangeList.ToList().ForEach((pageNo) => {
                    if (pageNo <= maxPageNumber) {
                        numberOfPage++;
                    }
                });
            }
            return numberOfPage;
        }
    }
}
