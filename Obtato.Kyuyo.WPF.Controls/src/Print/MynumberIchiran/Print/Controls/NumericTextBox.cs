/*
 * A TextBox that accepts only digit keys and turns off the input method. On every text change it
 * checks the length, spaces and the numeric range, then colours the background. On focus loss it
 * commits valid text to the CurrentValue dependency property, or reverts the text to CurrentValue.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
	/// <summary>
	/// NumericTextBox
	/// </summary>
	[ComVisible(false)]
	public class NumericTextBox : TextBox
	{
		#region Dependency Properties

		/// <summary>
		/// 実際の値
		/// </summary>
		public static readonly DependencyProperty CurrentValueProperty =
			DependencyProperty.Register("CurrentValue", typeof(int), typeof(NumericTextBox), new PropertyMetadata(1));
		#endregion

		#region Field

		private readonly char[] zero;
		private SolidColorBrush validateBrush = Brushes.White;
		private SolidColorBrush invalidateBrush = Brushes.MistyRose;
		/// <summary>
		/// Set on each text change, read on focus loss and cleared afterwards.
		/// </summary>
		private bool isInvalidate = false;
		#endregion

		#region Properties


		public int RangeMin
		{
			get { return this._rangeMin; }
			set { this._rangeMin = value; }
		}

		public int RangeMax
		{
			get { return this._rangeMax; }
			set { this._rangeMax = value; }
		}

		public int MinInputDegit
		{
			get { return minInputDegit; }
			set { minInputDegit = value; }
		}

		public int MaxInputDegit
		{
			get { return maxInputDegit; }
			set { maxInputDegit = value; }
		}

		/// <summary>
		/// 現在の値
		/// </summary>
		public int CurrentValue
		{
			get { return (int)this.GetValue(CurrentValueProperty); }
			set { this.SetValue(CurrentValueProperty, value); }
		}
		#endregion

		/// <summary>
		/// Defaults: values 1–9999 and 1–4 characters.
		/// </summary>
		private int _rangeMin = 1;
		private int _rangeMax = 9999;
		private int minInputDegit = 1;
		private int maxInputDegit = 4;

		public NumericTextBox()
			: base()
		{
			this.zero = new char[] { '0' };

			VerticalAlignment = VerticalAlignment.Center;
			HorizontalContentAlignment = HorizontalAlignment.Right;
			VerticalContentAlignment = VerticalAlignment.Center;
			TextAlignment = TextAlignment.Right;

			// 日本語入力無効化
			InputMethod.SetIsInputMethodEnabled(this, false);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The base handler runs first; afterwards every key other than a digit or Tab is
			// marked handled.
			base.OnKeyDown(e);

			//数字以外の文字、キーこ入力できないようにする
			if ((e.Key < Key.D0 || e.Key > Key.D9) &&
					(e.Key < Key.NumPad0 || e.Key > Key.NumPad9) && (e.Key != Key.Tab))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// 数字以外は追加できないようにする
		/// </summary>
		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);

			this.isInvalidate = !this.CheckIsValidateInputNumeric();

			this.SetBackground();
		}

		private void SetBackground()
		{
			this.Background = this.isInvalidate ? this.invalidateBrush : this.validateBrush;
		}

		/// <summary>
		/// TextBoxに入力されているものが数値か、付与されている範囲内にあるのかチェック
		/// </summary>
		/// <returns>範囲内ならば true そうでないなら false を返却</returns>
		private bool CheckIsValidateInputNumeric()
		{
			var result = false;

			// エラー時は、エラーパターンを返却してExceptionは出さない
			var text = this.Text;

			// 文字数が不安定な場合はエラー
			var isSpaceText = (text.IndexOf(" ") != -1) || (text.IndexOf("　") != -1);

			// The length limits apply to the raw text, and any half-width or full-width space
			// fails.
			if (text.Length < this.minInputDegit || text.Length > this.maxInputDegit || isSpaceText)
			{
				return false;
			}

			int number;
			// Leading zeros are trimmed before parsing, so "0012" gives 12 and passes. "0000"
			// trims to an empty string, fails to parse and is invalid.
			if (int.TryParse(this.Text.TrimStart(zero), out number))
			{
				if (number >= this._rangeMin && number <= this._rangeMax)
				{
					result = true;
				}
			}

			return result;
        }

		/// <summary>
		/// TextBoxからフォーカスが外れた時に力変更
		/// </summary>
		protected override void OnLostFocus(RoutedEventArgs e)
		{
			// Invalid text reverts to CurrentValue. Valid text is stored and rewritten in
			// canonical form, e.g. "0012" becomes "12". The base handler runs last.
			if (this.isInvalidate || !this.CheckIsValidateInputNumeric())
			{
				this.Text = this.CurrentValue.ToString();
			}
			else
			{
				this.CurrentValue = Int32.Parse(this.Text);
				this.Text = this.CurrentValue.ToString();
			}

			this.SetBackground();
			this.isInvalidate = false;

			base.OnLostFocus(e);
		}
	}
}
