/*
 * Maps two bound booleans to a warning's visibility: the warning shows only when the first value
 * is false and the second true, and the conversion is one-way.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Converter {
    public class SelectorWarningVisibilityConverter : IMultiValueConverter {

        #region IMultiValueConverter メンバ

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // At least two values are needed; if either is not a bool, for example while a binding
            // is still unset, the warning is shown.
            if (!(values[0] is bool) || !(values[1] is bool)) {
                return Visibility.Visible;
            }

            bool bStart = (bool)values[0];
            bool bFilter = (bool)values[1];

            if (bStart) { // 始まった
                return Visibility.Collapsed;
            }

            if (!bFilter) { // Filter何も選択されていない
                return Visibility.Collapsed;
            } 

            return Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
