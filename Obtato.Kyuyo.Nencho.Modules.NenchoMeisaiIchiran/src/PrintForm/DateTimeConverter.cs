/*
 * Formats a DateTime for the printed list, choosing the style from PrintDataGridLayer.yearCulture
 * rather than from the culture argument. The 西暦 style gives yyyy/MM/dd with the invariant culture.
 * The 和暦 style builds its year part through JapaneseCalendarBindHelper. Null, a value that isn't a
 * DateTime, or any other style all give an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// DateTimeをstringに変換するクラス
    /// </summary>
    public class DateTimeConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (value != null && value.GetType() == typeof(DateTime))
            {
                DateTime dateTimeValue = (DateTime)value;

                switch (PrintDataGridLayer.yearCulture)
                {
                    case SalaryPaymentRule.日付の表示形式区分.和暦:
                        // Month and day are padded to two digits, so 5 March gives "03" and "05"
                        // after the era-and-year part.
                        result = string.Format("{0}/{1}/{2}",
                            Get和暦年(dateTimeValue),
                            IntToString(dateTimeValue.Month),
                            IntToString(dateTimeValue.Day));
                        break;

                    case SalaryPaymentRule.日付の表示形式区分.西暦:
                        result = dateTimeValue.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        break;
                }
            }

            return result;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region private static メソッド

        /// <summary>
        /// Pads to at least two digits: 7 gives "07", while 12 stays "12".
        /// </summary>
        private static string IntToString(int value)
        {
            return value.ToString("00");
        }

        /// <summary>
        /// 和暦年（数値）に変換
        /// </summary>
        /// <param name="date">和暦年の西暦</param>
        /// <returns>和暦年（数値）</returns>
        private static string Get和暦年(DateTime date)
        {
            // The result is the text from Get年号Alphabetドット付き followed by the helper's 年 value
            // padded to two digits, so a 年 of 3 ends in "03".
            JapaneseCalendarBindHelper 和暦 = new JapaneseCalendarBindHelper(date);

            return 和暦.Get年号Alphabetドット付き() + IntToString(和暦.年);
        }

        #endregion
    }
}
