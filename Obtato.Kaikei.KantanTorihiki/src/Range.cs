using CommonApp.WPF.Control.Misc;
using System;
using System.Linq;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// 取引入力の日付範囲
    /// </summary>
    public struct Range<T>
    {
        /// <summary>
        /// 取引入力の日付範囲を初期化します。
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public Range(T from, T to) : this()
        {
            // A generic pair with no check that From is not after To; callers must keep that order
            // themselves.
            From = from;
            To = to;
        }

        /// <summary>
        /// 開始日を取得または設定します。
        /// </summary>
        public T From { get; set; }

        /// <summary>
        /// 終了日を取得または設定します。
        /// </summary>
        public T To { get; set; }
    }
}
