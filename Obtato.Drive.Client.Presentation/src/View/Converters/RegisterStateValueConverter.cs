using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// 登録可状態変換クラスです。
    /// </summary>
    [ValueConversion(typeof(bool), typeof(String))]
    public class RegisterStateValueConverter : IValueConverter
    {
        public const string POSSIBLE = "可";
        public const string UNJUSTIFIABLE = "不可";

        /// <summary>
        /// 値コンバーターを使用して、バインディング ターゲットに値を渡す前にバインディング ソースの値を変換します。
        /// </summary>
        /// <param name="value">ソース値。</param>
        /// <param name="targetType">バインディング ターゲット プロパティのタイプ。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true gives "可". Null, false and values of any other type all give "不可".
            bool? result = value as Boolean?;
            if (result != null && (Boolean)result)
            {
                return POSSIBLE;
            }
            return UNJUSTIFIABLE;
        }

        /// <summary>
        /// ターゲットの値を変更し、変更ソースで値を渡します。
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
