/*
 * Converts a bool binding value to an inverted Visibility, so true collapses the element while
 * false, null or any non-bool value leaves it visible; ConvertBack maps Visible to false and every
 * other input to true.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Obtato.Kyuyo.Plugin.Loader.NenchoNendoWarning
{
	/// <summary>前次抽出した年度の警告用ダイアログ用のプロパティをバインドするクラス</summary>
	public class BooleanToNagateVisibilityConverter : IValueConverter
	{
		/// <summary>BooleanからVisibility(Convert用)</summary>
		/// <param name="value">bool型値</param>
		/// <param name="targetType">バインド対象プロパティの型</param>
		/// <param name="parameter">空</param>
		/// <param name="culture">Culture</param>
		/// <returns>Trueの時はCollapsed、それ以外はVisible</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The as-cast yields null for null or non-bool input, and that case falls through to
			// Visible.
			bool? nullableValue = value as bool?;

			if (!nullableValue.HasValue)
			{
				return Visibility.Visible;
			}

			if (nullableValue == true)
			{
				return Visibility.Collapsed;
			}

			return Visibility.Visible;
		}

		/// <summary>VisibilityからBoolean(ConvertBack用)</summary>
		/// <param name="value">Visibility型値</param>
		/// <param name="targetType">object 型バインド対象プロパティの型</param>
		/// <param name="parameter">Null</param>
		/// <param name="culture">Culture</param>
		/// <returns>Visibleの時はFalse、それ以外はTrue</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Hidden is treated like Collapsed here, so Hidden converts back to true and then
			// forward to Collapsed.
			Visibility? nullableValue = value as Visibility?;

			if (!nullableValue.HasValue)
			{
				return true;
			}

			if (nullableValue == Visibility.Visible)
			{
				return false;
			}

			return true;
		}
	}
}
