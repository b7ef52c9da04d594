/*
 * Maps a tooltip value to Visibility, hiding the tooltip when there is no text to show.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Obtato.CommonApp.Navi.Converters
{
    /// <summary>
    /// ツールチップの可視/非表示用コンバーター
    /// </summary>
    public class ToolTipVisibilityConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value is turned into text with ToString before trimming, so null, "" and "   "
            // all give Collapsed, while " Help " or the number 0 give Visible.
            if (value == null || string.IsNullOrEmpty(value.ToString().Trim()))
            {
                // ツールチップがない場合

                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// この機能を使わないので例外
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
