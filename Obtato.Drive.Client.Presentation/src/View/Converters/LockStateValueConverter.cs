using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// ロック状態変換クラスです。
    /// </summary>
    public class LockStateValueConverter : IMultiValueConverter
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
            // Two values are expected: the lock state and the lock user list. The two can be in
            // either order, because each one is found by its type.
            if (values == null || values.Length != 2)
            {
                return string.Empty;
            }

            if (!values.Any(n => n is LockStateType))
            {
                return string.Empty;
            }

            LockStateType lockState = (LockStateType)values.First(n => n is LockStateType);

            String users = "";//ロックユーザリスト
            // A missing or non-string user list is treated as empty.
            if (values.Any(n => n is String))
            {
                users = (String)values.First(n => n is String);
            }

            switch (lockState)
            {
                // Only Lock gives a label, for example "使用中(userA)". Every other state shows
                // nothing.
                case LockStateType.Locked:
                    if (!String.IsNullOrEmpty(users))
                    {
                        return ("使用中" + "(" + users + ")");
                    }
                    else
                    {
                        return ("使用中");
                    }
                default:
                    return string.Empty;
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
    }
}
