/*
 * Extension helpers with no state: ContainsAny tests for substrings, the In overloads test for an
 * exact match among given values, and GetSubstringByByte cuts a string to at most a byte count in
 * an encoding without keeping a split character at the end.
 */
using System.Linq;
namespace Obtato.Kaikei.KantanTorihiki
{
    public static class InExtension
    {
        /// <summary>
        /// Returns true when operands is null or empty, so a call with no arguments accepts any
        /// target; otherwise true at the first operand found inside target.
        /// </summary>
        public static bool ContainsAny(this string target, params string[] operands)
        {
            if (operands == null || operands.Length == 0)
            {
                return true;
            }

            foreach (var o in operands)
            {
                if (target.Contains(o))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool In(this string target, params string[] operands)
        {
            foreach (var o in operands)
            {
                if (target == o)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool In(this int target, params int[] operands)
        {
            foreach (var o in operands)
            {
                if (target == o)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The byte is widened to int for each comparison, so operands outside 0 to 255 never
        /// match.
        /// </summary>
        public static bool In(this byte target, params int[] operands)
        {
            foreach (var o in operands)
            {
                if (target == o)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public static class StringExtension
    {
        /// <summary>
        /// バイト数で指定した部分文字列を取得します。
        /// 「半分」のバイナリデータは返却しません(結果的に指定バイト数より短くなる場合があります)。
        /// 半分のバイナリデータが欲しかったら、System.Text.Encoding#GetBytesで取ってください。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="encoding"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string GetSubstringByByte(this string target, System.Text.Encoding encoding, int size)
        {
            // Past this check size + 1 is at most the byte count, so the second GetString below
            // stays inside byteData.
            if (encoding.GetByteCount(target) <= size)
            {
                return target;
            }

            // 半分のバイナリデータを除外する
            byte[] byteData = encoding.GetBytes(target);
            int byteLength = size;
            string tmp = encoding.GetString(byteData, 0, byteLength);

            // (size+1)の長さと元の長さが同じであれば、半分の2バイト文字が含まれている。
            int incrementedLength = encoding.GetString(byteData, 0, byteLength + 1).Length;
            if (tmp.Length == incrementedLength)
            {
                tmp = tmp.Remove(tmp.Length - 1);
            }

            return tmp;
        }
    }
}
