/*
 * Gives sorted collections a Japanese-culture string order where, for example, "ｱ", "ア" and "あ"
 * compare as equal.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    /// <summary>
    /// かな、幅、大文字小文字を区別しないカルチャで文字列の比較を行う
    /// </summary>
    public class CompareString : IComparer<string>
    {
        /// <summary>
        /// One shared culture object serves every comparer instance.
        /// </summary>
        static CultureInfo ci = new CultureInfo("ja-JP");

        public int Compare(string a, string b)
        {
            return ci.CompareInfo.Compare(a, b, CompareOptions.IgnoreKanaType
                                                    | CompareOptions.IgnoreWidth
                                                    | CompareOptions.IgnoreCase);
        }
    }
}
