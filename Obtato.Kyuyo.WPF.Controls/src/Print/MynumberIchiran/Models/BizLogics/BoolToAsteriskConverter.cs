using System;
using System.Windows.Data;
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    /// <summary>
    /// bool?型を"*"へ変換するコンバーター
    /// </summary>
    public class BoolToAsteriskConverter : IValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">bool?変数</param>
        /// <param name="targetType">変換先のタイプ</param>
        /// <param name="parameter">パラメータ</param>
        /// <param name="culture">カルチャー情報</param>
        /// <returns>変換後の値</returns>
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only true yields "*". The value must be a boxed bool or null: null gives "",
            // and another type throws InvalidCastException.
            return (bool?)value == true ? "*" : "";
        }

        /// <summary>
        /// "*"をtrue、それ以外をfalseへ変換する
        /// </summary>
        /// <param name="value">string変数</param>
        /// <param name="targetType">変換先のタイプ</param>
        /// <param name="parameter">パラメータ</param>
        /// <param name="culture">カルチャー情報</param>
        /// <returns>変換後の値</returns>
        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Null, empty or any other string gives false. A non-string value makes the cast
            // throw.
            return (string)value == "*" ? true : false;
        }
    }//end of class
}//end of namespace
