/*
 * Provides null-or-empty checks for generic and non-generic sequences. EtaxOnlineWebApi uses them
 * on POST byte arrays to decide whether a request body is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// コレクション系拡張
    /// </summary>
    static class CollectionExtension
    {
        /// <summary>
        /// シーケンスがnull、もしくは0個の要素を含むかどうか評価する。
        /// </summary>
        /// <param name="target">総称型シーケンス</param>
        /// <returns>シーケンスがnull、もしくは0個の要素を含みがtrue、それ以外はfalse</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> target)
        {
            // The null test short-circuits before Any is called, and Any stops at the first
            // element, so a long sequence is not fully enumerated.
            return target == null || ! target.Any();
        }


        /// <summary>
        /// シーケンスがnull、もしくは0個の要素を含むかどうか評価する。
        /// </summary>
        /// <param name="target">非総称型シーケンス</param>
        /// <returns>シーケンスがnull、もしくは0個の要素を含みがtrue、それ以外はfalse</returns>
        public static bool IsNullOrEmpty(this IEnumerable target)
        {
            // Cast<Object> lets LINQ's Any work on the non-generic sequence, and only the first
            // element is pulled.
            return target == null || ! target.Cast<Object>().Any();
        }
    }
}
