/*
 * Maps a bound string to display text and back: null shows the prompt for attaching a new sticky
 * note, an empty string shows the memo-input prompt, and any other text passes through unchanged.
 * ConvertBack turns the two prompts back into null and empty, so they never reach the source as
 * typed text.
 */
using System;
using System.Windows.Data;
using System.Globalization;

using System.Windows.Threading;

using System.Windows;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls {
	[ValueConversion(typeof(decimal?), typeof(decimal?))]
	public class FusenTextConverter : IValueConverter {
		public static readonly string CanAttachFusenMessage = "（クリックすると新しい付箋を貼れます）";
		public static readonly string CanInputMemoMessage = "（クリックするとメモを入力できます）";
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// A value that is neither a string nor null makes this cast throw.
			string valueString = (string)value;
			bool? _parameter = parameter as bool?;
			if (valueString == null) return CanAttachFusenMessage;
			if (valueString == string.Empty && _parameter == true) return CanInputMemoMessage;
			if (valueString == string.Empty) return CanInputMemoMessage;
			return valueString;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			var result = (string)value;
			if (result.Equals(CanAttachFusenMessage))
				return null;
			else if (result.Equals(CanInputMemoMessage))
				return string.Empty;
			else
				return value;
		}
	}
}
