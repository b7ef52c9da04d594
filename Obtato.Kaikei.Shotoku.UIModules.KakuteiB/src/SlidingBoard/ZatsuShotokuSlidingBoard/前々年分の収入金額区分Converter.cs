/*
 * Wraps a 前々年分の収入金額区分 key with a display text, and converts that enum one way into display strings
 * for binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Data;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
	/// <summary>
	/// 前々年分の収入金額区分Itemを扱うためのラッパークラス
	/// </summary>
    public class 前々年分の収入金額区分Item
    {
		private String _value = null;
		public Obtato.Kaikei.Shotoku.Data.前々年分の収入金額区分 Key { get; set; }
		/// <summary>
		/// Returns Key.ToString() until a text is set; setting null restores that fallback.
		/// </summary>
		public String Value { get { if (_value == null) { return this.Key.ToString(); } else { return _value; } } set { _value = value; } }
    }

    public class 前々年分の収入金額区分Converter : IValueConverter
    {
		private static readonly String _300万円以下 = "300万円以下";
		private static readonly String _300万円以下_現金主義 = "300万円以下（現金主義）";
		private static readonly String _300万円を超えている = "300万円を超えている";
		private static readonly String _1000万円を超えている = "1,000万円を超えている";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
			// value must be a boxed 前々年分の収入金額区分; null or any other type makes the cast throw.
			switch ((前々年分の収入金額区分)value)
			{
				case 前々年分の収入金額区分.指定なし:
					// No selection converts to null, not to an empty string.
					return null;
				case 前々年分の収入金額区分.収入等が300万円以下で現金主義によっているか簡易な記帳をしている:
					// This case shows only the amount text, without the cash-basis suffix that the
					// next case adds.
					return _300万円以下;
				case 前々年分の収入金額区分.収入等が300万円以下で現金主義によっている:
					return 前々年分の収入金額区分Converter._300万円以下_現金主義;
				case 前々年分の収入金額区分.収入等が300万円を超えている:
					return 前々年分の収入金額区分Converter._300万円を超えている;
				case 前々年分の収入金額区分.収入等が1000万円を超えている:
					return 前々年分の収入金額区分Converter._1000万円を超えている;
			}
			// Values outside the listed cases convert to an empty string.
			return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
			// Conversion is one-way only, so binding back throws.
			throw new NotSupportedException();
        }
    }
}
