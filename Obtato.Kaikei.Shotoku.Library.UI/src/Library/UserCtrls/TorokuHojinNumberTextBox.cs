/*
 * A WPF text box that validates its text with TorokuHojinNumberCheckTool and mirrors accepted text
 * into the bindable Value property. Edits flow from OnTextChanged into Value, while outside
 * changes to Value flow back into Text through OnValuePropertyChanged, and _setValueByMyOwn stops
 * the second path while the first runs. CheckString runs the single-byte and number checks,
 * leaving any failure message in _errMsg and the tooltip, and CheckValue shows it in a popup while
 * the box has focus. Losing focus closes the popup and restores Text from Value.
 */
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;
using System.Globalization;
using System.Windows;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
	public class TorokuHojinNumberTextBox : TextBase
	{

		private ToolTip _toolTip;
		private Popup _popup;
		private System.Windows.Controls.Label _popupText;
		private System.Windows.Controls.Border _popupBorder;
		/// <summary>
		/// Message from the last failed check, null after a pass; CheckValue copies it into the
		/// popup label.
		/// </summary>
		private string _errMsg;

		/// <summary>
		/// True only while OnTextChanged assigns Value, so the property callback does not write the
		/// same text back into Text.
		/// </summary>
		private bool _setValueByMyOwn;

		public string Value
		{
			get { return (string)base.GetValue(ValueProperty); }
			set { base.SetValue(ValueProperty, value); }
		}
		
		public static readonly DependencyProperty ValueProperty
			= DependencyProperty.Register("Value", typeof(string), typeof(TorokuHojinNumberTextBox), new UIPropertyMetadata(null, OnValuePropertyChanged));

		public bool ValueIsTorokuNumber()
		{
			return TorokuHojinNumberCheckTool.IsTorokuNumber(this.Value);
		}

		private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// ValuePropertyが変わったら、テキストをValuePropertyに合わせる。
			// ただし、TorokuHojinNumberTextBox自体により合わされた場合を除く
			TorokuHojinNumberTextBox torokuTB = d as TorokuHojinNumberTextBox;
			if (torokuTB == null)
			{
				return;
			}
			if (torokuTB._setValueByMyOwn)
			{
				return;
			}

			torokuTB.Text = e.NewValue as string;
		}


		public TorokuHojinNumberTextBox()
			: base()
		{
			_toolTip = new ToolTip();
			_toolTip.Height = 26;
			_toolTip.VerticalContentAlignment = VerticalAlignment.Center;
			_toolTip.Padding = new System.Windows.Thickness(2,0,2,0);
            base.ToolTip = _toolTip;

			_popupText = new System.Windows.Controls.Label();
            _popupText.Background = System.Windows.Media.Brushes.Ivory;
            _popupText.FontFamily = new FontFamily("メイリオ");
            _popupText.Height = 20;
			_popupText.VerticalContentAlignment = VerticalAlignment.Center;
            _popupText.Padding = new System.Windows.Thickness(2, 0, 2, 0);

            _popupBorder = new System.Windows.Controls.Border();
            _popupBorder.BorderThickness = new System.Windows.Thickness(1);
            _popupBorder.BorderBrush = System.Windows.Media.Brushes.Black;
            _popupBorder.Child = _popupText;

            _popup = new Popup();
            // Places the popup relative to this box; with StaysOpen false it closes when the user
            // clicks elsewhere.
            _popup.PlacementTarget = this;
            _popup.AllowsTransparency = true;
            _popup.PopupAnimation = PopupAnimation.Fade;
            _popup.StaysOpen = false;
            _popup.Child = _popupBorder;
            
            _errMsg = null;
		}
		
		#region 継承オーバーライド
		
		protected override bool CheckValue(bool bCorrect)
		{
			bool isValid = true;
			// With bCorrect, text the base flags as an error is cleared and the guide replaces any
			// message, so isValid stays true.
			if (bCorrect)
			{
				// 正常なパラメータを与えた場合

				// 不正な文字列が入っていた場合、クリアする
				if (! string.IsNullOrEmpty(Text) && this.IsError)
				{
					Text = string.Empty;
				}
				// メッセージをセットする
				_errMsg = null;
				_toolTip.Content = GetGuideString();
			}
			else
			{
				// Validating also updates _errMsg and the tooltip as a side effect.
				isValid = CheckString(Text);
			}

			if (! isValid)
			{
				_popupText.Content = _errMsg;
			}

            // [ESCAPE]押下で、数値ポップアップを表示させないように、フォーカスチェックも必要。
            _popup.IsOpen = !isValid && this.IsFocused;
			
			return isValid;
		}
		
		protected override void SetValue()
		{
			// Invalid text such as "T123" (3 digits after the T) leaves Value empty rather than
			// holding a partial number.
			if (CheckString(Text))
			{
				Value = Text;
			}
			else
			{
				Value = string.Empty;
			}
		}

		protected override string GetDefaultText()
		{
			return string.Empty;
		}

		protected override void FormatText(bool bShort)
		{
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			try
			{
				// 念のためValueをセットした合図をもらっておき、
				// Property変更コールバックが動いたときに、配下でHojinNumberTextBoxのTextを変更しないようにしておく。
				_setValueByMyOwn = true;

				// While the base reports an error, Value falls back to empty; the finally block
				// resets the flag even if the assignment throws.
				if (this.IsError)
				{
					Value = string.Empty;
				}
				else
				{
					Value = this.Text;
				}
			}
			finally
			{
				_setValueByMyOwn = false;
			}
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);
			_popup.IsOpen = false;
			// Text typed while the base reported an error had left Value empty, so here it becomes
			// empty too.
			Text = Value;
		}
		
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Only real IsReadOnly transitions act: becoming read-only removes the tooltip, and
			// leaving it fills in content first, then assigns that text as the tooltip.
			if (e.Property.Name == "IsReadOnly")
			{
				// ReadOnlyが決定したら、
				if (!(bool)e.OldValue && (bool)e.NewValue)
				{
					// ReadOnly：FALSE -> TRUE のとき、ツールチップは表示しない
					base.ToolTip = null;
				}
				else if ((bool)e.OldValue && !(bool)e.NewValue)
				{
					// ReadOnly：TRUE -> FALSE のとき、ツールチップを用意する
					this.InitToolTipContent();
					base.ToolTip = _toolTip.Content;
				}
			}
			base.OnPropertyChanged(e);
		}

        protected override void OnToolTipOpening(ToolTipEventArgs e)
		{
            base.OnToolTipOpening(e);
			this.InitToolTipContent();
		}
		
		private void InitToolTipContent()
		{
			// ツールチップが初期化状態だったら、メッセージを設定する。
			if (null == _toolTip.Content)
			{
				_toolTip.Content = GetGuideString();
			}
		}
        #endregion

        #region Privateメソッド
        /// <summary>
        /// The checks run in order, and the first failure leaves its message in _errMsg and the
        /// tooltip.
        /// </summary>
        private bool CheckString(string str)
        {
            // 濁点のみなど、文字が全くないときには、エラーをださない。
            // （DBのデフォルト値が空になるから）
            if (string.IsNullOrEmpty(str))
            {
                _errMsg = null;
                _toolTip.Content = GetGuideString();
                return true;
            }

            // 半角チェック
            if (!CheckCode(str))
            {
                return false;
            }

            // 登録番号・法人番号チェック
            if (!CheckTorokuHojinNumber(str))
            {
                return false;
            }

            return true;
        }

        private string GetGuideString()
        {
            return string.Format("Tから始まる{0}桁の登録番号または{0}桁の法人番号を入力してください。", TorokuHojinNumberCheckTool.NumberMaxLength);
        }

        // 半角号のみかどうかチェック
        private bool CheckCode(string str)
        {
            // Walks text elements rather than chars, so a surrogate pair, or a base letter with
            // combining marks, is tested as one unit.
            TextElementEnumerator te = StringInfo.GetTextElementEnumerator(str);

            while (te.MoveNext())
            {
                string tmp = te.Current as string;
                // 1文字ずつ半角チェックしていく
                if (!CheckHankaku(tmp))
                {
                    _errMsg = "全角文字は入力できません。";
                    _toolTip.Content = _errMsg;
                    return false;
                }
            }

            // 正常
            _toolTip.Content = this.GetGuideString();
            return true;
        }

        // 文字列に半角文字以外が含まれていないか確認する。
        private bool CheckHankaku(string str)
        {
            // The exception fallback makes a character with no Shift_JIS mapping throw instead of
            // becoming '?', and the catch turns that into false.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS",
                new EncoderExceptionFallback(),
                new DecoderExceptionFallback());

            int charCnt = 0;
            try
            {
                charCnt = sjisEnc.GetByteCount(str);
            }
            catch (EncoderFallbackException)
            {
                return false;
            }

            // "1" encodes to one byte and passes, while "１" takes two and fails. Half-width
            // katakana also take one byte and pass here, leaving them to the digit check.
            if (charCnt != 1)
            {
                return false;
            }

            return true;
        }

        private bool CheckTorokuHojinNumber(string str)
        {
            bool isValid = true;

            switch (TorokuHojinNumberCheckTool.Check(str))
            {
                case TorokuHojinNumberCheckTool.Result.TorokuValid:
                case TorokuHojinNumberCheckTool.Result.HojinValid:
                    _errMsg = null;
                    _toolTip.Content = this.GetGuideString();
                    isValid = true;
                    break;

                case TorokuHojinNumberCheckTool.Result.TorokuLackOfDigits:
                    _errMsg = "登録番号の桁数に誤りがあります。";
                    _toolTip.Content = _errMsg;
                    isValid = false;
                    break;

                case TorokuHojinNumberCheckTool.Result.HojinLackOfDigits:
                    _errMsg = string.Format("法人番号が{0}桁ではありません。", TorokuHojinNumberCheckTool.NumberMaxLength);
                    _toolTip.Content = _errMsg;
                    isValid = false;
                    break;

                // Covers invalid characters of either kind and a check-digit mismatch; Empty
                // cannot arrive because CheckString returns early on empty text.
                default:
                    _errMsg = "法人番号に誤りがあります。";
                    _toolTip.Content = _errMsg;
                    isValid = false;
                    break;
            }

            return isValid;
        }

        #endregion
    }
}
