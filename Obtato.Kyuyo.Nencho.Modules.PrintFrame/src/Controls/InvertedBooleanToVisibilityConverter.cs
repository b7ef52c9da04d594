/*
 * Converts a nullable Boolean into a WPF Visibility with the sense reversed, so a bound element
 * hides when the value is true, and converts a Visibility back the same way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls {
    /// <summary>
    /// BoolをVisibilityに変換するプロパティ情報を格納するクラス
    /// </summary>
    public class InvertedBooleanToVisibilityConverter : IValueConverter {
        /// <summary>
        /// Converts BooleanToVisibility
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Any value that is not a bool, including null, counts as not true and shows the
            // element; only true yields Collapsed.
            bool? result = value as bool?;
            if (!result.HasValue) {
                return Visibility.Visible;
            }

            if ((result == true)) {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
        /// <summary>
        /// VisibilityをBoolに変換するメソッド
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only Visible maps back to false; Collapsed, Hidden and any value that is not a
            // Visibility all map to true.
            Visibility? result = value as Visibility?;
            if (!result.HasValue) {
                return true;
            }

            if ((result == Visibility.Visible)) {
                return false;
            }

            return true;
        }
    }
}
