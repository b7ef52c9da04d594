using System;
using System.Globalization;
using System.Windows.Data;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// 日付表示変換クラスです。
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(String))]
    public class DateTimeValueConverter : IValueConverter
    {
        /// <summary>
        ///値コンバーターを使用して、バインディング ターゲットに値を渡す前にバインディング ソースの値を変換します。
        /// </summary>
        /// <param name="value">ソース値。</param>
        /// <param name="targetType">バインディング ターゲット プロパティのタイプ。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not a DateTime give null, which leaves the target empty.
            DateTime? date = value as DateTime?;
            if (date != null)
            {
                if(parameter == null)
                {
                    // The time is converted to local time first. With no format parameter, the
                    // invariant general format is used, for example "03/15/2024 14:05:00".
                    return date.Value.ToLocalTime().ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // The parameter is used as a format string under the invariant culture, so
                    // separators and names do not follow the user's locale.
                    return date.Value.ToLocalTime().ToString(parameter.ToString(), CultureInfo.InvariantCulture);
                }
            }
            return null;
        }

        /// <summary>
        ///バインディング ターゲットの値を変更し、その変更をバインディング ソースに渡します。
        /// </summary>
        /// <param name="value">ターゲット値。</param>
        /// <param name="targetType">変換対象の型。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
