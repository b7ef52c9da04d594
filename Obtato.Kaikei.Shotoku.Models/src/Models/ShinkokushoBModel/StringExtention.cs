/*
 * Extension methods on string: StartsWith and Replace variants that handle a null or empty search
 * string themselves instead of passing it on, and a conversion that turns full-width letters,
 * digits and symbols into half-width ones.
 */
using System;
using System.Text;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public static class StringExtention
    {
        public static Boolean StartsWith_IgnoreEmpty(this string target, string str)
        {
            // An empty prefix would make string.StartsWith return true, so an empty or null prefix
            // is treated as no match instead.
            if (string.IsNullOrEmpty(str)) return false;
            return target.StartsWith(str);
        }

        public static string Replace_IgnoreEmpty(this string target, string oldVal, string newVal)
        {
            // string.Replace throws on an empty or null oldVal, so the input comes back unchanged
            // instead.
            if (string.IsNullOrEmpty(oldVal)) return target;
            return target.Replace(oldVal, newVal);
        }

        /// <summary>
        /// 全角の英数字・記号を半角にします。
        /// </summary>
        public static string WideToNarrow(this string target)
        {
            // NFKC compatibility normalization maps full-width characters such as "ＡＢ１" to "AB1".
            // A null input stays null instead of throwing.
            return target == null ? null : target.Normalize(NormalizationForm.FormKC);
        }
    }
}
