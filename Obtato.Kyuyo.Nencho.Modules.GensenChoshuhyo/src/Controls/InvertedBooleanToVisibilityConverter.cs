/*
 * Converts a bool to Visibility with the sense inverted for WPF bindings: true collapses the
 * target, while false or a non-bool value shows it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Controls
{
    /// <summary>
    /// bool 値を反転して可視性に変換します。
    /// </summary>
    public class InvertedBooleanToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// 値を、ターゲットの型に変換します。
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as cast gives null for null or non-bool input, which then maps to Visible.
            bool? flag = value as bool?;
            if (flag == null)
            {
                return Visibility.Visible;
            }
            if (flag == true)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// ターゲットの値を、ソースの型に変換します。
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility? visibility = value as Visibility?;
            if (visibility == null)
            {
                return true;
            }

            if (visibility == Visibility.Visible)
            {
                return false;
            }

            // Both Collapsed and Hidden map back to true, so Hidden turns into Collapsed on a
            // round trip.
            return true;
        }
    }
}
