/*
 * Turns a ShinkokushoStatus enum value into the short Japanese label printed in the progress
 * column. The check uses exact type equality, so only a boxed value of that enum is translated.
 * Null, any other type, or an enum value outside the four handled cases gives an empty string. The
 * conversion is one way only.
 */
using System;
using System.Windows.Data;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// 年調の進捗状況を表す列挙型[ShinkokushoStatus]を文字列に変換するコンバーターです。
    /// </summary>
    public class NenchoProgressConverter : IValueConverter
    {
        #region IValueConverter メンバ
        /// <summary>
        /// 年調の進捗状況を表す列挙型[ShinkokushoStatus]を文字列へ変換する処理
        /// </summary>
        /// <param name="value">変換元の値</param>
        /// <param name="targetType">変換先の型</param>
        /// <param name="parameter">追加引数</param>
        /// <param name="culture">カルチャー情報</param>
        /// <returns>
        /// 文字列
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The empty string is the result for every input that no case below matches.
            string returnString = string.Empty;
            // A boxed nullable enum boxes as the enum itself, so it passes this check. An int
            // holding the same number does not.
            if (value != null && value.GetType() == typeof(EmployeeNenchoStatusData.ShinkokushoStatus))
            {
                switch ((EmployeeNenchoStatusData.ShinkokushoStatus)value)
                {
                    case EmployeeNenchoStatusData.ShinkokushoStatus.途中:
                        returnString = "途中";
                        break;
                    case EmployeeNenchoStatusData.ShinkokushoStatus.完了:
                        returnString = "完了";
                        break;
                    // The label for this state is 未済, not the enum member's name.
                    case EmployeeNenchoStatusData.ShinkokushoStatus.未処理:
                        returnString = "未済";
                        break;
                    case EmployeeNenchoStatusData.ShinkokushoStatus.不要:
                        returnString = "不要";
                        break;
                }
            }
            return returnString;
        }

        /// <summary>
        /// 逆変換は行わない
        /// </summary>
        /// <param name="value">変換元の値</param>
        /// <param name="targetType">変換先の型</param>
        /// <param name="parameter">追加引数</param>
        /// <param name="culture">カルチャー情報</param>
        /// <returns>
        /// 常にnull
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
