using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// <see cref="IDictionary{TKey, TValue}" /> に対する拡張メソッド
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// 既存の要素があれば値を更新し、なければ新たに追加する
        /// </summary>
        /// <typeparam name="TKey">キーの型</typeparam>
        /// <typeparam name="TValue">値の型</typeparam>
        /// <param name="dict">対象 <see cref="IDictionary{TKey, TValue}"/></param>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        /// <param name="updateValueFactory">既存の値を更新する方法を指定する関数</param>
        /// <returns>設定した値</returns>
        public static TValue AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue value,
            System.Func<TValue, TValue> updateValueFactory)
        {
            TValue val;
            if (dict.TryGetValue(key, out val))
            {
                // When present, the passed value is ignored and replaced by the factory result
                // from the existing value; the stored value is returned either way.
                value = updateValueFactory(val);
                dict[key] = value;
            }
            else
            {
                // Add is only reached after TryGetValue failed, so it does not throw on a
                // duplicate key in a single-threaded caller.
                dict.Add(key, value);
            }
            return value;
        }

        /// <summary>
        /// キー値から取得し、なければデフォルト値を取得する
        /// </summary>
        /// <typeparam name="TKey"><paramref name="dict"/>のキーの型</typeparam>
        /// <typeparam name="TValue"><paramref name="dict"/>の値の型</typeparam>
        /// <param name="dict"><see cref="IDictionary{TKey, TValue}"/></param>
        /// <param name="key">キー</param>
        /// <returns>取得結果</returns>
        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key)
        {
            TValue value;
            if (dict.TryGetValue(key, out value))
                return value;
            // A missing key gives default(TValue), which for reference types and nullables cannot
            // be told apart from a stored default.
            return default(TValue);
        }
    }
}
