using System;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// 月を加算します。加算先の月にその日がないときは、末日で止めずに越えた日数だけ翌月へ進めます。
        /// </summary>
        public static DateTime AddMonthsAdjustNextMonth(this DateTime date, int months)
        {
            var firstOfMonth = new DateTime(date.Year, date.Month, 1, date.Hour, date.Minute, date.Second, date.Kind).AddMonths(months);
            return firstOfMonth.AddDays(date.Day - 1);
        }
    }
}
