using System;
using System.Windows;
using System.Windows.Data;

namespace Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog
{

    /// <summary>
    /// フォントスタイルコンバータです
    /// 真偽値に応じてFontをItalic、Normalに設定する為に使用します
    /// </summary>
    public class FontStyleConverter : IValueConverter
    {
        #region IValueConverter メンバ

        /// <summary>
        /// 変換を行います
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a bool; null or any other type throws InvalidCastException. For
            // example, true gives Italic and false gives Normal.
            return ((bool)value) ? FontStyles.Italic : FontStyles.Normal;
        }

        /// <summary>
        /// 逆変換はサポートしていません
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>なし</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings may use this converter; a two-way binding would throw here
            // when writing back.
            throw new NotSupportedException();
        }

        #endregion
    }
}
