using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// Image変換クラスです。
    /// </summary>
    public class ImageValueMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// ソースデータをターゲットデータ型に変換する方法を定義します。
        /// </summary>
        /// <param name="values">ソースのバインディング プロパティによって生成された値の配列。</param>
        /// <param name="targetType">
        /// バインディング ターゲット プロパティの型。
        /// </param>
        /// <param name="parameter">
        /// コンバーターが使用するパラメーター。
        /// </param>
        /// <param name="culture">コンバーターで使用するカルチャ。</param>
        /// <returns>
        /// 変換された値。変換に使用できない値の場合は null。
        /// null 値は、UnsetValue に、DependencyProperty 値が設定されていないかどうかを参照して、使用されます。
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Exactly three bound values are required. The model can be at any position; the
                // other two values only trigger a refresh of the binding.
                if (values == null || values.Length != MultiBindCount
                    || !values.Any(n => n is FileInfoBaseModel))
                {
                    // DoNothing keeps the icon that is already shown instead of clearing it.
                    return System.Windows.Data.Binding.DoNothing;
                }

                bool bigger = true;
                if (parameter != null)
                {
                    // A missing parameter, or one that does not parse, leaves bigger as true.
                    // TryParse writes false on failure, so "abc" gives the small icon.
                    Boolean.TryParse(parameter.ToString(), out bigger);
                }

                FileInfoBaseModel file = values.First(n => n is FileInfoBaseModel) as FileInfoBaseModel;

                // A released model is not sent to IconHolder, and the current image is kept.
                if (file.IsReleased)
                {
                    return System.Windows.Data.Binding.DoNothing;
                }

                return IconHolder.Instance.GetSync(file, bigger, true);
            }
            catch
            {
                return System.Windows.Data.Binding.DoNothing;
            }
        }

        /// <summary>
        /// ターゲットがソースを更新する場合、ターゲットのバインディング プロパティによって生成される値を、オプションでターゲットよりも好適な型に変換します。
        /// </summary>
        /// <param name="value">
        /// ターゲットのバインディング プロパティによって生成される値。
        /// </param>
        /// <param name="targetTypes">コンバータが構成を許可する配列の型。</param>
        /// <param name="parameter">
        /// コンバーターが使用するパラメーター。
        /// </param>
        /// <param name="culture">コンバーターで使用するカルチャ。</param>
        /// <returns>
        /// ソース オブジェクトにバックアップされる値の配列。配列は、ConvertBack メソッドまたは DoNothing の最初の引数に渡された targetTypes 配列の要素の順序に対応しています。targetTypes インデックスで指定された要素で使用できない値は、null です。
        /// </returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        static readonly short MultiBindCount = 3;
    }
}
