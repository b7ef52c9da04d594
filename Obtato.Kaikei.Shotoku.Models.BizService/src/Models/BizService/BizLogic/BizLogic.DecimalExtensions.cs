using System.Linq;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>Decimal型の拡張メソッド用のクラスです。</summary>
    public static class DecimalExtensions
    {
        /// <summary>
        /// nullable Decimal 型相手に Sum を行います。<br/>
        /// 値を持つ要素が1つ以上ある場合は、値を持つ要素のみを合計した値を返し、<br/>
        /// 値を持つ要素が1つもない場合は、null を返します。
        /// </summary>
        /// <param name="values">Sum により集約する数値要素</param>
        /// <returns>値の合計。値を持つ要素が1つもない場合は null。</returns>
        public static decimal? SumOrNull(this IEnumerable<decimal?> values)
        {
            // Sum on decimal? gives 0 when no element has a value, so this check is what makes
            // empty or all-null input return null instead of 0.
            if (values.Any(v => v.HasValue == true) == false)
            {
                return null;
            }
            // The input is enumerated a second time here; for example, {1.5, null, 2} gives 3.5.
            return values.Where(v => v.HasValue == true).Sum();
        }
    }
}
