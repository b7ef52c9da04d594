/*
 * Turns two bound booleans into a visibility: the element is shown only when both are true and
 * collapsed otherwise, for one-way bindings, since ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls {
	public class MultiBooleanVisibilityConverter : IMultiValueConverter {
		#region IMultiValueConverter メンバ

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			// Fewer than two values, or an entry that is not a bool, makes these casts throw.
			var bool1 = (bool)values[0];
			var bool2 = (bool)values[1];
			if (!bool1)
				return Visibility.Collapsed;
			else if (!bool2)
				return Visibility.Collapsed;
			return Visibility.Visible;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		#endregion
	}
}
