/*
 * An extension method that treats a null DateTime? and DateTime.MinValue alike as no date;
 * GetLimitTermString uses it to choose the not-set message.
 */
using System;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
    /// <summary>
    /// Nullable&lt;DateTime&gt;の拡張メソッド
    /// </summary>
    public static class NullableDatetimeExt
    {
        /// <summary>
        /// Nullまたは最小値か
        /// </summary>
        /// <param name="dt">日時</param>
        /// <returns>Nullまたは最小値ならtrue</returns>
        public static bool IsNullOrMinValue(this DateTime? dt)
        {
            return !dt.HasValue || dt.Value == DateTime.MinValue;
        }
    }
}
