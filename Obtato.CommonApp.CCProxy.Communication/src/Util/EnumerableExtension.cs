using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// nullまたは要素がないときtrueを返します(配列・文字列)。
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
    }
}
