/*
 * Turns a zoom-rate enum value into a percent label for WPF bindings, and works in one direction
 * only. Convert parses the incoming value back to ZoomRateType from its string form and maps each
 * listed member to a fixed label. Any value without a case yields an empty string, and ConvertBack
 * refuses to run.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using static Obtato.VoucherViewer.Common.Enumerated;

namespace Obtato.VoucherViewer.UI.Converter
{
    /// <summary>
    /// ZoomRateTypeを文字列の%付に変換
    /// </summary>
    public class ZoomRateTypeStringConverter : IValueConverter
    {
        /// <summary>
        /// ZoomRateTypeを%付の文字列に変換する
        /// </summary>
        /// <param name="value">元オブジェクト．</param>
        /// <param name="targetType">対象Type．</param>
        /// <param name="parameter">パラメータ．</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>対象の倍率</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing from ToString accepts either the boxed enum or its member name as a string.
            // A null value fails on ToString, and a name that is not a member makes Enum.Parse
            // throw.
            var convertValue = (ZoomRateType)Enum.Parse(typeof(ZoomRateType), value.ToString());

            switch (convertValue)
            {
                case ZoomRateType.OneHundred:
                    return "100%";
                case ZoomRateType.OneTen:
                    return "110%";
                case ZoomRateType.OneTwentyFive:
                    return "125%";
                case ZoomRateType.OneFifty:
                    return "150%";
                case ZoomRateType.OneSeventyFive:
                    return "175%";
                case ZoomRateType.TwoHundred:
                    return "200%";
                case ZoomRateType.TwoFifty:
                    return "250%";
                case ZoomRateType.ThreeHundred:
                    return "300%";
                case ZoomRateType.FourHundred:
                    return "400%";
                case ZoomRateType.FiveHundred:
                    return "500%";
                // A member without a label shows as blank instead of throwing.
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels are never turned back into enum values, so any binding that uses this
            // converter has to be one-way.
            throw new NotSupportedException();
        }
    }
}
