/*
 * Binding converter that inverts a boolean; only the forward direction carries the value.
 */
#region
using System;
using System.Globalization;
using System.Windows.Data;
#endregion

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.BizLogics
{
	/// <summary>
	/// true/falseを反転するコンバーター
	/// </summary>
	public class NegativeConverter : IValueConverter
	{
		#region IValueConverter メンバ

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unboxing requires the bound value to be a non-null bool.
			return !(bool) value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Every write-back yields false, whatever the input.
			return false;
		}

		#endregion
	}
}
