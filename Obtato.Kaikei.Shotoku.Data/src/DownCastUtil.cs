using System;
using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// ＤｏｗｎＣａｓｔ
    /// </summary>
    internal class DownCastUtil
    {
        /// <summary>
        /// Tに変換する。
        /// </summary>
        /// <typeparam name="T">変換先</typeparam>
        /// <param name="target">変換元</param>
        /// <returns>変換先の型</returns>
        [DebuggerStepThrough]
        public static T As<T>(Object target) where T : class
        {
            // Gives null, not an exception, when target is null or not a T at runtime.
            return target as T;
        }
    }
}
