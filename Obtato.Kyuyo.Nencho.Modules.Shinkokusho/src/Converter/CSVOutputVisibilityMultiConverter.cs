/*
 * Decides whether the CSV output button is shown from two bound values: the Nencho mode first,
 * then the product kind.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.Converter
{
    class CSVOutputVisibilityMultiConverter : IMultiValueConverter
    {

        /// <summary>
        /// Nenchoモードタイプ(0)とプロダクト種類(1)を引数に渡し、
        /// CSVOututボタンの有無を判定する
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // 第一引数：Nenchoモード, 第二引数：プロダクトタイプ
            if (((NenchoModeType)values[0] == NenchoModeType.会社登録 )&&
                ((ProductKind)values[1] == ProductKind.Core))
            {
                // Visible only when the mode is 会社登録 and the product kind is Core at once; any
                // other pair, such as 会社登録 with another product kind, gives Collapsed.
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Works one way only: a visibility value is never turned back into a mode or product
            // kind.
            throw new NotSupportedException();
        }
    }
}
