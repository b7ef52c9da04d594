/*
 * String helpers for fixed-width form fields that measure text in Shift_JIS bytes rather than in
 * characters. SplitMulitLineString cuts text into one piece per entry of a byte-limit array, using
 * GetSubstring and GetByteOfString, and InsertCarriageReturn joins those pieces with returnCode.
 * RemoveCarriageReturn and ConcatMultiLineString go the other way, removing or adding CRLF
 * separators. Every member except CombineName is static, and none of them keeps any state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 文字列ライブラリ
    /// </summary>
    public class StringUtil
    {
        
        /// <summary>
        /// CRLF is the separator used for every split, join and removal below; RemoveCarriageReturn
        /// does not match a lone CR or LF.
        /// </summary>
        public const string returnCode = "\r\n";

        /// <summary>
        /// A null name is concatenated as an empty string, so (null, "X") gives " X". bFullwidth
        /// selects the full-width space instead of the ASCII one.
        /// </summary>
        public string CombineName(string familyName, string personalName, bool bFullwidth = false)
        {
            if (bFullwidth)
            {
                return familyName + "　" + personalName;
            }
            else
            {
                return familyName + " " + personalName;
            }
        }

        /// <summary>
        /// 指定した文字列のバイト数が指定した範囲内にあるかを返す
        /// </summary>
        /// <param name="checking">チェック対象の文字列</param>
        /// <param name="minByte">最小バイト数</param>
        /// <param name="maxByte">最大バイト数</param>
        /// <returns>最小バイト数以上、最大バイト数以下ならばTrue</returns>
        public static bool CheckIsByteOfString(string checking, int minByte, int maxByte)
        {
            bool isResult = false;
            // A null string counts as out of range whatever the bounds are; both bounds are
            // inclusive.
            if (checking != null)
            {
                int rangeChecking = GetByteOfString(checking);

                isResult = ((rangeChecking >= minByte) && (rangeChecking <= maxByte));
            }

            return isResult;
        }

        /// <summary>
        /// 渡された文字列のバイト数を返す
        /// </summary>
        /// <param name="checking">バイト数を調べる文字列</param>
        /// <returns>渡された文字列のバイト数</returns>
        public static int GetByteOfString(string checking)
        {
            // In Shift_JIS an ASCII character takes one byte and a full-width character two, so 山田
            // counts as 4. A null argument makes GetByteCount throw.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            return sjisEnc.GetByteCount(checking);
        }
        
        /// <summary>
        /// 指定したバイトまでを改行で区切る
        /// </summary>
        /// <param name="target"></param>
        /// <param name="maxLength">各行で入力できるバイト数</param>
        /// <returns></returns>
        public static string InsertCarriageReturn(string target, int[] maxLength)
        {
            if (target == null)
            {
                return null;
            }

            // Trailing CR and LF are trimmed so that slots left empty after the text ran out add
            // no blank lines at the end. Text that does not fit in the slots is not returned.
            return string.Join(returnCode, SplitMulitLineString(target, maxLength)).TrimEnd(new char[] { '\r', '\n' });
        }

        /// <summary>
        /// 改行を取り除く
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static string RemoveCarriageReturn(string target)
        {
            if (target == null)
            {
                return null;
            }

            return target.Replace(returnCode, string.Empty);
        }

        /// <summary>
        /// 複数行の文字列を指定したバイト以下の文字列に分解して配列にして返す
        /// </summary>
        /// <param name="target">複数行の文字列</param>
        /// <param name="maxLength">分解する文字数</param>
        /// <returns>分解した文字列が格納された文字配列</returns>
        public static string[] SplitMulitLineString(string target, params int[] maxLength)
        {
            if (maxLength == null || maxLength.Length == 0)
            {
                // Both branches produce exactly maxLength.Length entries, so an empty limit array
                // is rejected; a null target makes the Contains call below throw.
                throw new ArgumentException();
            }
            string[] result = new string[maxLength.Length];
            // Only a CRLF pair selects the multi-line branch; text containing a lone LF is treated
            // as a single line.
            if (target.Contains(StringUtil.returnCode))
            {
                List<string> rvResult = new List<string>();

                // Leading CRLFs are each kept as an empty line. The split below removes empty
                // entries, however, so blank lines further down are dropped.
                while (target.StartsWith(returnCode))
                {
                    target = target.Remove(0, 2);
                    rvResult.Add(string.Empty);
                }

                rvResult.AddRange(target.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries));

                for (int i = 0; i < maxLength.Length; i++)
                {
                    if (i >= rvResult.Count)
                    {
                        // Slots beyond the last line are filled with empty strings, never with
                        // null.
                        result[i] = string.Empty;
                    }
                    else
                    {
                        int byteCount = GetByteOfString(rvResult[i]);
                        int substringCount = (byteCount > maxLength[i]) ? maxLength[i] : byteCount;
                        string tmpString = GetSubstring(rvResult[i], 0, substringCount);
                        // Overflow moves to the front of the next line, or becomes a new line when
                        // there is none. Example: limits {4, 4} with lines あいう and え give あい and
                        // うえ.
                        if (GetByteOfString(rvResult[i]) > maxLength[i])
                        {
                            string remainString = rvResult[i].Substring(tmpString.Length);
                            if ((i + 1) < rvResult.Count)
                            {
                                rvResult[i + 1] = remainString + rvResult[i + 1];
                            }
                            else
                            {
                                rvResult.Add(remainString);
                            }
                        }
                        result[i] = tmpString;
                    }
                }
            }
            else
            {
                // Without a CRLF the text is cut into consecutive pieces. For ASCII text,
                // "abcdefg" with limits {3, 3} gives "abc" and "def", and "g" is dropped.
                int totalByte = 0;
                for (int i = 0; i < result.Length; i++)
                {
                    int byteCount = GetByteOfString(target) - totalByte;
                    int substringCount = (byteCount > maxLength[i]) ? maxLength[i] : byteCount;
                    result[i]= GetSubstring(target, totalByte, substringCount);
                    totalByte+=result[i].Length;

                }
            }
            return result;
        }

        /// <summary>
        /// 文字列の一部を返す（文字数指定ではなくバイト数指定）
        /// </summary>
        /// <param name="target"></param>
        /// <param name="charStartIndex"></param>
        /// <param name="countByte"></param>
        /// <returns></returns>
        public static string GetSubstring(string target, int charStartIndex, int countByte)
        {
            if (target == null)
            {
                return null;
            }

            if (countByte < 0 || charStartIndex < 0)
            {
                // A negative start index or byte count returns the whole string unchanged instead
                // of throwing.
                return target;
            }
            // The start is a character index, not a byte offset, and a start past the end makes
            // Remove throw. Characters are then dropped from the end until the byte count fits, so
            // あいう with 5 bytes gives あい, because a two-byte character is never split.
            string result = target.Remove(0, charStartIndex);
            while (GetByteOfString(result) > countByte)
            {
                result = result.Remove(result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// 渡された文字列配列を、改行で区切って文字列にして返す
        /// </summary>
        /// <param name="targets">貼り付ける文字列配列</param>
        /// <returns>改行で文字列配列を貼り付けた文字列</returns>
        public static string ConcatMultiLineString(params string[] targets)
        {
            string result = string.Empty;
            
            // A null array, or one whose entries are all null or empty, gives an empty string.
            if (CheckIsAllNullOrEmpty(targets))
            {
                return result;
            }

            int loopCount = 0;
            foreach (string target in targets)
            {
                // Null entries are skipped without a separator, while empty strings still get one:
                // {"a", "", "b"} gives a, an empty line, then b.
                if (target != null)
                {
                    result += target;
                    // No separator is added after the entry at the last index.
                    if (loopCount != targets.Length - 1)
                    {
                        result += StringUtil.returnCode;
                    }
                }
                loopCount++;
            }

            return result;
        }

        /// <summary>
        /// 配列内の文字列がすべてnullか長さゼロならtrueを返す
        /// </summary>
        /// <param name="targets">文字列配列</param>
        /// <returns></returns>
        private static bool CheckIsAllNullOrEmpty(string[] targets)
        {
            if (targets == null)
            {
                return true;
            }
            foreach (string target in targets)
            {
                if (!string.IsNullOrEmpty(target))
                {
                    return false;
                }
            }
            return true;
        }


    }
}
