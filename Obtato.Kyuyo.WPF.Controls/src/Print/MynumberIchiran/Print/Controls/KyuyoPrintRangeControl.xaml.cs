/*
 * Lets the user choose between printing every page and printing a page range, and works out which
 * pages that range covers. Each keystroke in the start or end box is checked against
 * 1..maxPageNumber and against the other box. The result is stored in isInvalidate, and on focus
 * loss FixNumericValue uses it to commit or revert the value. _startNo and _endNo keep the last
 * accepted bounds. UpdateMaxPageNumber clamps those bounds whenever the presenter reports a new
 * page count. RangeList and GetActualPageNumber turn the bounds into page numbers, and
 * CalculateNumberOfPrinting tells the presenter's view to refresh its printable count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
	/// <summary>
	/// PrintRangeControl.xaml の相互作用ロジック<br />
	/// PrintWindowControl.xam
	/// </summary>
	[ComVisible(false)]
	public partial class KyuyoPrintRangeControl : PrintControlBase
	{
		#region Const

		private const int minInputDegit = 0;
		private const int maxInputDegit = 4;

		#endregion

		#region Field

		/// <summary>
		/// Used with TrimStart to drop leading zeros from accepted input.
		/// </summary>
		private readonly char[] zero;
		private PrintViewPresenter _presenter;
		private bool _isVisible;
		/// <summary>
		/// Set by every TextChanged check and read by FixNumericValue on focus loss, which then
		/// resets it to None.
		/// </summary>
		private InvalidateFactor isInvalidate = InvalidateFactor.None;
		private PrintingRangeModel localModel;
		/// <summary>
		/// Last accepted bounds; a box reverts to these when its input is unusable.
		/// </summary>
		private int _startNo;
		private int _endNo;

		#endregion

		#region EnumInnerClass

		private enum InvalidateFactor
		{
			None = 0,
			OutOfRange = 1,
			RangeInconsistensy = 2
		}

		#endregion

		#region Properties

		/// <summary>
		/// Null unless the target is Limited; otherwise every page from _startNo to _endNo
		/// inclusive, e.g. 3 and 5 give [3, 4, 5], and an empty list if start exceeds end.
		/// </summary>
		public ReadOnlyCollection<int> RangeList
		{
			get
			{
				List<int> list = null;
				// 総ページ数が変更される場合
				if (this.localModel.TargetType == PrintingTarget.Limited)
				{
					list = new List<int>();

					for (int i = this._startNo; i <= this._endNo; i++)
					{
						if (!list.Contains(i))
						{
							list.Add(i);
						}
					}
				}
				return (list != null) ? new ReadOnlyCollection<int>(list) : null;
			}
		}

		public PrintingRangeModel Model
		{
			get { return this.localModel; }
		}
		#endregion

		/// <summary>
		/// PrintRangeControl のインスタンスを初期化します。
		/// </summary>
		public KyuyoPrintRangeControl(PrintingRangeModel model, PrintViewPresenter presenter, IPrintControlContext context)
			: base(context)
		{
			if (model == null)
			{
				throw new ArgumentException("model is null", "model");
			}

			this._presenter = presenter;
			// Captured here and applied to the control's own Visibility when it loads.
			this._isVisible = model.IsSettingVisibility == Visibility.Visible ? true : false;
			this.localModel = model;
			this.DataContext = this.localModel;
			this.InitializeComponent();
			this.zero = new char[] { '0' };

			// 印刷ページ範囲
			int startNo;
			// The initial box text comes from the markup, so any non-integer text falls back to
			// page 1.
			if (int.TryParse(this.StartTextBox.Text, out startNo))
			{
				this._startNo = startNo;
			}
			else
			{
				this._startNo = 1;
			}

			int endNo;
			if (int.TryParse(this.EndTextBox.Text, out endNo))
			{
				this._endNo = endNo;
			}
			else
			{
				this._endNo = 1;
			}
		}

		private void KyuyoPrintRangeControl_Loaded(object sender, RoutedEventArgs e)
		{
			if (this._isVisible)
			{
				this.Visibility = Visibility.Visible;
			}
			else
			{
				this.Visibility = Visibility.Collapsed;
			}
		}

		public void InitControls()
		{
			// TargetType is set to All just above, so the next check always selects the all-pages
			// button; the zero bounds are replaced by 1 and the page count in UpdateMaxPageNumber.
			this.localModel.TargetType = PrintingTarget.All;
			this.localModel.StartNo = 0;
			this.localModel.EndNo = 0;
			if (this.localModel.TargetType == PrintingTarget.All)
			{
				this.AllPageRadioButton.IsChecked = true;
			}
			else
			{
				this.PartialPageRadioButton.IsChecked = true;
			}

			// If the end box holds a non-number, an out-of-range value or a value below the start,
			// it copies the start text and its error colour is cleared.
			if (this.CheckIsValidateInputNumeric(this.EndTextBox) != InvalidateFactor.None)
			{
				this.EndTextBox.Text = this.StartTextBox.Text;
				this.EndTextBox.Background = Brushes.White;
			}
		}

		#region TextBox Event..
		/// <summary>
		/// Only top-row digits, numpad digits and Tab get through; every other key is marked
		/// handled.
		/// </summary>
		void TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key < Key.D0 || e.Key > Key.D9)
			{
				if (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)
				{
					if (e.Key != Key.Tab)
					{
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// 数字以外は追加できないようにする
		/// </summary>
		void TextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			// 入力したのが数字であるかのチェック
			this.isInvalidate = CheckIsValidateInputNumeric(tb);
			SetTextBackground(tb, isInvalidate);
		}

        /// <summary>
        /// Both error factors give MistyRose; None gives White.
        /// </summary>
        private void SetTextBackground(TextBox tb, InvalidateFactor invalidFactor)
        {
            if (tb == null) return;

            SolidColorBrush noErrorBrush = Brushes.White;
            SolidColorBrush errorBrush = Brushes.MistyRose;
            SolidColorBrush brush = noErrorBrush;
            switch (invalidFactor)
            {
                case InvalidateFactor.None: break;
                case InvalidateFactor.OutOfRange:
                case InvalidateFactor.RangeInconsistensy:
                    brush = errorBrush;
                    break;
            }
            tb.Background = brush;
        }

		/// <summary>
		/// TextBoxに入力されているものが数値か、付与されている範囲内にあるのかチェック
		/// </summary>
		/// <param name="checkingTextBox">チェックしたいテキストボックス</param>
		/// <returns>範囲内ならば None そうでないならエラー要因を返却</returns>
		private InvalidateFactor CheckIsValidateInputNumeric(TextBox checkingTextBox)
		{
			// Non-integer text or a value outside 1..maxPageNumber gives OutOfRange. Otherwise the
			// checked value is compared with the other box's text, e.g. start 5 with end typed 3
			// gives RangeInconsistensy. The null guard covers the named boxes not being assigned
			// yet.
			InvalidateFactor returnValue = InvalidateFactor.None;

			// エラー時は、エラーパターンを返却してExceptionは出さない
			var checkingText = checkingTextBox.Text;
			int checkingNumber;
			if (!int.TryParse(checkingText, out checkingNumber))
			{
				returnValue = InvalidateFactor.OutOfRange;
				return returnValue;
			}

			if (!this.CheckIsPageRange(checkingText))
			{
				returnValue = InvalidateFactor.OutOfRange;
			}
			else if (this.StartTextBox != null && this.EndTextBox != null)
			{
				int startPageNo, endPageNo;
				if (!int.TryParse(this.StartTextBox.Text, out startPageNo) ||
					!int.TryParse(this.EndTextBox.Text, out endPageNo))
				{
					returnValue = InvalidateFactor.OutOfRange;
					return returnValue;
				}

				int startNo = (checkingTextBox.Equals(StartTextBox)) ? checkingNumber : startPageNo;
				int endNo = (checkingTextBox.Equals(EndTextBox)) ? checkingNumber : endPageNo;
				returnValue = (startNo > endNo) ? InvalidateFactor.RangeInconsistensy : InvalidateFactor.None;
			}
			else
			{
				returnValue = InvalidateFactor.None;
			}

			return returnValue;
		}

		/// <summary>
		/// 文字数や入力値として妥当かを判断する
		/// </summary>
		/// <param name="checkingText">チェックする文字列</param>
		/// <returns>妥当であれば true, そうでないなら false</returns>
		private bool CheckIsPageRange(string checkingText)
		{
			var result = false;

			int number;
			if (int.TryParse(checkingText, out number))
			{
				// Valid only when 1 <= number <= maxPageNumber.
				result = (number > 0) && (!(number > this.maxPageNumber));
			}

			return result;
		}

		void TextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			// 正常な場合は、正常な値を再設定する
			this.FixNumericValue(tb);
			// Runs after FixNumericValue so the presenter counts pages from the committed bounds.
			this.CalculateNumberOfPrinting();
			this.isInvalidate = InvalidateFactor.None;
		}

		private void CalculateNumberOfPrinting()
		{
			if (this._presenter != null)
			{
				// プレビュー画面の印刷可能なページ数プロパティを更新させます
				this._presenter.PrintView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
			}
		}

		/// <summary>
		/// 不整合がある場合モデルの値は変更されず、UIでの値も調整しない
		/// </summary>
		private void FixNumericValue(TextBox tb)
		{
			// OutOfRange or unparsable text reverts to the stored bound. RangeInconsistensy
			// accepts the new value and moves the other bound onto it, e.g. end 10 with start
			// typed 12 gives 12..12. A valid value is accepted and leading zeros are removed, so
			// "007" becomes "7".
			int tmp;
			var ret = int.TryParse(tb.Text, out tmp);

			// StartTextBoxの場合
			if (tb.Equals(StartTextBox))
			{
				if (this.isInvalidate == InvalidateFactor.OutOfRange || !ret)
				{
					// 値が異常な場合は常に値を戻す
					tb.Text = this._startNo.ToString();
				}
				else if (this.isInvalidate == InvalidateFactor.RangeInconsistensy)
				{
					// 入力された値が不整合
					this._startNo = tmp;
					// Once both bounds are equal the range is consistent, so the error colour on
					// this box is cleared.
					this.SetTextBackground(tb, InvalidateFactor.None);	// 状態を戻す
					this._endNo = tmp;
					this.EndTextBox.Text = this._startNo.ToString();
				}
				else
				{
					this._startNo = tmp;
					tb.Text = tb.Text.TrimStart(zero);
				}
			}
			// EndTextBoxの場合
			else if (tb.Equals(EndTextBox))
			{
				if (this.isInvalidate == InvalidateFactor.OutOfRange || !ret)
				{
					// 値が異常な場合は常に値を戻す
					tb.Text = this._endNo.ToString();
				}
				else if (this.isInvalidate == InvalidateFactor.RangeInconsistensy)
				{
					// 入力された値が不整合
					this._endNo = tmp;
					this.SetTextBackground(tb, InvalidateFactor.None);	// 状態を戻す
					this._startNo = tmp;
					this.StartTextBox.Text = this._endNo.ToString();
				}
				else
				{
					this._endNo = tmp;
					tb.Text = tb.Text.TrimStart(zero);
				}
			}
		}
		#endregion

		#region MaxPageNumber

        /// <summary>
        /// Starts at int.MaxValue so any positive page passes until the presenter reports a real
        /// count.
        /// </summary>
        private int maxPageNumber = 2147483647;

		/// <summary>
		/// Adopts the presenter's page count only when it is positive and different. It then clamps
		/// the bounds in the model and in the fields. A zero StartNo becomes 1 and a start beyond
		/// the count becomes the count. A zero EndNo or an end beyond the count becomes the count.
		/// E.g. after InitControls with 10 pages the range becomes 1..10, and with 3 pages a range
		/// of 5..8 becomes 3..3.
		/// </summary>
		public void UpdateMaxPageNumber()
		{
			var isUpdated = false;
			if (this._presenter != null &&
				this._presenter.InternalMaxNumberOfPage > 0 &&
				this.maxPageNumber != this._presenter.InternalMaxNumberOfPage)
			{
				this.maxPageNumber = this._presenter.InternalMaxNumberOfPage;
				isUpdated = true;
			}

			if (isUpdated)
			{
				// 総ページ数に変更でいままでの値が印刷可能ページ数を越えているなら
				if ((this._startNo > this.maxPageNumber && this.maxPageNumber > 0) ||
					this.localModel.StartNo == 0 /*NOTE: 印刷前出力や外字フォントの設定画面で出した時*/)
				{
					this.localModel.StartNo = (this.localModel.StartNo == 0) ? 1 : this.maxPageNumber;
					this._startNo = this.localModel.StartNo;
					this.SetTextBackground(StartTextBox, InvalidateFactor.None);	// 状態を戻す
				}

				if ((this._endNo > this.maxPageNumber && this.maxPageNumber > 0) ||
					this.localModel.EndNo == 0 /*NOTE: 印刷前出力や外字フォントの設定画面で出した時*/)
				{
					this.localModel.EndNo = this.maxPageNumber;
					this._endNo = this.localModel.EndNo;
					this.SetTextBackground(EndTextBox, InvalidateFactor.None);	// 状態を戻す
				}

				// NOTE: 外字フォント・印刷前出力の中で設定画面を開いた時に歯抜けを防ぐ
				this.CalculateNumberOfPrinting();
			}
		}
		#endregion

		#region Radio Button Event
		/// <summary>
		/// Checked always sets All and Unchecked always sets Limited, whatever the sender; both
		/// then refresh the printable count.
		/// </summary>
		void RadioButton_Checked(object sender, RoutedEventArgs e)
		{
			if (this.localModel != null)
			{
				// すべて出力(全帳票を出力)
				this.localModel.TargetType = PrintingTarget.All;
			}

			this.CalculateNumberOfPrinting();
		}

		void RadioButton_Unchecked(object sender, RoutedEventArgs e)
		{
			if (this.localModel != null)
			{
				// 印刷ページ範囲
				this.localModel.TargetType = PrintingTarget.Limited;
			}

			this.CalculateNumberOfPrinting();
		}
		#endregion

		/// <summary>
		/// With no limited range this returns the given maximum. Otherwise it counts the range
		/// pages that do not exceed it, e.g. range 8..12 with maximum 10 gives 3.
		/// </summary>
		internal int GetActualPageNumber(int maxPageNumber)
		{
			int numberOfPage = maxPageNumber;
			if (this.RangeList != null)
			{
				numberOfPage = 0;
				this.RangeList.ToList().ForEach(
					(pageNo) => { if (pageNo <= maxPageNumber) { numberOfPage++; } }
				);
			}
			return numberOfPage;
		}
	}
}
