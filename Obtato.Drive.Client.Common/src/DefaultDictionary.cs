using System.Collections.Generic;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// 存在しないキーを読むと例外ではなく既定値(参照型ならnull)を返すDictionary
    /// </summary>
    public class DefaultDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>
    {
        /// <summary>
        /// キーに対応する値。読み出しでキーがなければ既定値を返す。
        /// </summary>
        public new TValue this[TKey key]
        {
            get { return TryGetValue(key, out TValue value) ? value : default(TValue); }
            set { base[key] = value; }
        }

        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            get { return this[key]; }
            set { this[key] = value; }
        }
    }
}
