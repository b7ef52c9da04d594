using System;
using System.Windows.Data;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics
{
    /// <summary>
    /// 源泉徴収票 入社 退職年月日 表示変換クラス
    /// </summary>
    public class HisagoEntranceRetirementDateVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter メンバ

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="values"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any missing or wrongly typed input hides the date, so the field stays collapsed
            // during partial binding.
            if (values == null || values.Length < 2
                || !(values[0] is Int32) 
                || !(values[1] is Decimal)
                || values[0] == null || values[1] == null)
            {
                return Visibility.Collapsed;
            }

            Int32 可視条件1 = (Int32)values[0]; // Model.給与支払期間.月
            Decimal 可視条件2 = (Decimal)values[1]; // Model.給与支払期間.入退社年月日記入年月日時の月

            // Int32 and Decimal are compared by numeric value; e.g. month 4 against 4.0 is equal,
            // so the field is shown.
            if (可視条件1 != 可視条件2)
            {
                return Visibility.Collapsed; // 可視条件1と2が一致しないので表示しない。
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// ConvertBack : ここは実装しない
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
