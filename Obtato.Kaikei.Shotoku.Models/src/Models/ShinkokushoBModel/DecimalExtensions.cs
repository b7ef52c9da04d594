/*
 * Aggregates sequences of nullable decimals so that a sequence with no values yields null instead
 * of zero, letting blank amounts stay blank. Each sequence method first checks for any non-null
 * element and only then filters out nulls and applies the LINQ aggregate. The input is therefore
 * enumerated twice and must yield the same items both times. The params overloads forward a loose
 * argument list to the sequence versions.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// decimal? に対する拡張メソッド
    /// </summary>
    public static class DecimalExtensions {
        /// <summary>
        /// null を除いて合計する
        /// </summary>
        /// <param name="values">合計する値</param>
        /// <returns>値がなければ null, それ以外ば合計値</returns>
        public static decimal? SumOrNull(this IEnumerable<decimal?> values)
        {
            // Covers both an empty sequence and one holding only nulls: {} and {null, null} both
            // return null, while {null, 3, null, 4} goes on to return 7.
            if (!values.Any(v => v != null))
            {
                return null;
            }
            return values.Where(v => v != null).Sum();
        }

        /// <summary>
        /// null を除いて最小値を求める
        /// </summary>
        /// <param name="values">最小値を求める値</param>
        /// <returns>値がなければ null, それ以外ば最小値</returns>
        public static decimal? MinOrNull(this IEnumerable<decimal?> values)
        {
            if (!values.Any(v => v != null))
            {
                return null;
            }
            // Reached only with at least one value present, so {null, -2, 5} gives -2.
            return values.Where(v => v != null).Min();
        }

        /// <summary>
        /// null を除いて最大値を求める
        /// </summary>
        /// <param name="values">最大値を求める値</param>
        /// <returns>値がなければ null, それ以外ば最大値</returns>
        public static decimal? MaxOrNull(this IEnumerable<decimal?> values)
        {
            if (!values.Any(v => v != null))
            {
                return null;
            }
            return values.Where(v => v != null).Max();
        }

        /// <summary>
        /// Lets callers write SumOrNull(a, b, c) without building a collection; the array is passed
        /// on as a sequence to the extension above.
        /// </summary>
        public static decimal? SumOrNull(params decimal?[] values)
        {
            return ((IEnumerable<decimal?>)values).SumOrNull();
        }

        public static decimal? MinOrNull(params decimal?[] values)
        {
            return ((IEnumerable<decimal?>)values).MinOrNull();
        }
    }
}
