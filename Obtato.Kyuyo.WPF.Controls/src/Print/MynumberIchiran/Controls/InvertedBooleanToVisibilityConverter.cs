/*
 * Converts a nullable bool to Visibility the inverted way: true collapses the element, while
 * false, null or a non-bool value shows it; ConvertBack maps Visible to false and anything else to
 * true.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls
{
    /// <summary>
    /// 「bool? → Visibility」の反転変換
    /// 逆変換 表示状態→bool？
    /// </summary>
    public class InvertedBooleanToVisibilityConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // The as-cast gives null for any value that is not a bool, so such input takes the
            // Visible path below.
            var target = value as bool?;

            if ( !target.HasValue )
            {
                return Visibility.Visible;
            }

            if ( target == true )
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // A value that is not a Visibility becomes null here and converts back to true, the
            // same as Hidden or Collapsed.
            var target = value as Visibility?;

            if ( !target.HasValue )
            {
                return true;
            }

            if ( target == Visibility.Visible )
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion
    }
}
