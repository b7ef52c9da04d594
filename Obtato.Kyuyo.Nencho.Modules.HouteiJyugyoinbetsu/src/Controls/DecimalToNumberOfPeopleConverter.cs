/*
 * WPF value converter that turns a bound value into a head-count string by adding the 人 suffix,
 * returns an empty string for null, and works one way only.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Controls
{
    using System;
    using System.Windows.Data;

    /// <summary>
    /// 小数型から「人数」の文字列に変換するコンバータです
    /// </summary>
    public class DecimalToNumberOfPeopleConverter : IValueConverter
    {
        //IValueConverter メンバー

        /// <summary>
        /// ソースの値がバインド ターゲットへ渡される場合に呼び出されます
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Any non-null value is formatted with its default string form, so 12m becomes "12人";
            // the culture argument is not used.
            return string.Format("{0}人", value);
        }

        /// <summary>
        /// ターゲットの値がバインド ソースへ渡される場合に呼び出されます
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported, so bindings that use this converter must be
            // one-way.
            throw new NotSupportedException();
        }
    }
}
