using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;

using Infragistics.Windows.Editors;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.View.ValidationRules;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// 入力欄制約変換クラスです。
    /// </summary>
    [ValueConversion(typeof(String), typeof(ValueConstraint))]
    public class ValueConstraintValueConverter : IValueConverter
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

            // A new constraint is built on each conversion, so the max length follows the bound
            // model's current path.
            return new ValueConstraint()
            {
                //無効文字列、空白のチェック
                ValidationRules = { new InvalidCharValidationRules(), new IsEmptyOrWhitespaceValidationRules() },
                MaxLength = (int)new MaxLengthValueConverter().Convert(value, targetType, parameter, culture), //最大文字数
                Nullable = false //Null不可
            };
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
