using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// フリースペース(空き容量)変換クラスです。
    /// </summary>
    [ValueConversion(typeof(Int64), typeof(Int64))]
    public class FreeSpaceValueConverter : IMultiValueConverter
    {
        /// <summary>
        ///値コンバーターを使用して、バインディング ターゲットに値を渡す前にバインディング ソースの値を変換します。
        /// </summary>
        /// <param name="value">ソース値。</param>
        /// <param name="targetType">バインディング ターゲット プロパティのタイプ。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            long FraSpase = 0;
            long UsedSpase = 0;
            // The values are parsed from their string form, so numeric sources of any type and
            // numeric strings are accepted. Unlike the other converters, this does not check for a
            // null array.
            if (value.Length == 2 && value[0] != null && value[1] != null &&
                long.TryParse(value[0].ToString(), out FraSpase) &&
                long.TryParse(value[1].ToString(), out UsedSpase))
            {
                // The first value minus the second value. For example, 1000 and 300 give 700. The
                // result can be negative when the second value is larger.
                return (FraSpase - UsedSpase);
            }

            // On missing or unparsable input the result is a long zero, so the boxed type matches
            // the success path.
            return 0L;
        }

        /// <summary>
        ///バインディング ターゲットの値を変更し、その変更をバインディング ソースに渡します。
        /// </summary>
        /// <param name="value">ターゲット値。</param>
        /// <param name="targetType">変換対象の型。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
