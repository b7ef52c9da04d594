/*
 * Rounds nullable amounts down to a multiple of a unit, and converts nullable decimals into Amount
 * values. Both rely on Amount's implicit conversions from decimal? and back.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Nullable型に対するExtensionクラス
    /// </summary>
    public static class NullableDecimalExtension
    {
        /// <summary>
        /// 0を含むNullable型に対して指定の値で切り捨てを行います。
        /// </summary>
        /// <param name="value">切り捨て対象</param>
        /// <param name="roundValue">切り捨て値</param>
        /// <returns>切り捨て結果</returns>
        public static decimal? RoundDown(this decimal? value, decimal roundValue)
        {
            if (value == null)
                return null;
            // A zero unit would mean dividing by zero, so it yields 0 instead of the value.
            if (roundValue == 0)
                return 0;
            Amount amt = value;
            // Divides by the unit, rounds with Amount.RoundDown, then multiplies back: 12345 with
            // a unit of 1000 becomes 12.345, then 12000 once the fraction is dropped.
            amt = amt / roundValue;
            amt.RoundDown();
            amt = amt * roundValue;
            return amt;
        }

        /// <summary>
        /// 金額として扱います(空欄は空欄の金額)。
        /// </summary>
        public static Amount AsAmount(this decimal? value)
        {
            return value;
        }

        /// <summary>
        /// 金額として扱います(そのまま)。
        /// </summary>
        public static Amount AsAmount(this Amount value)
        {
            return value;
        }
    }
}
