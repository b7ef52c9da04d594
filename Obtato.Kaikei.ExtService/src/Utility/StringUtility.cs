/*
 * Shift_JIS helpers. One cuts a string to a byte budget without splitting a character. The other
 * swaps each character that fails a Shift_JIS round trip for a replacement. Both pass null and
 * empty strings through, and the encoding is fetched once and shared.
 */
using System;
using System.Text;

namespace Obtato.Kaikei.ExtService.Utility
{
    /// <summary>
    /// 文字列のユーティリティクラスです。
    /// Shift_JISで保存できない文字や、切り詰め処理はこちらを使ってください。
    /// </summary>
    public class StringUtility
    {
        /// <summary>
        /// Shift_JISエンコーディング
        /// </summary>
        private static readonly Encoding EncodingSJIS = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 指定されたバイト数で文字列を切り詰めます
        /// </summary>
        /// <param name="sourceStr">元の文字列</param>
        /// <param name="sjisByte">バイト数</param>
        /// <returns>切り詰めた文字列</returns>
        public static String TruncateBySJISByte(String sourceStr, int sjisByte)
        {
            // NULLまたは空文字の場合はそのまま返す
            if (String.IsNullOrEmpty(sourceStr))
            {
                // Null stays null and is not turned into an empty string.
                return sourceStr;
            }
            try
            {
                // 全体のバイト数が基準バイト数以内の場合はそのまま返す
                if (EncodingSJIS.GetByteCount(sourceStr) <= sjisByte)
                {
                    return sourceStr;
                }

                // Grows the prefix one character at a time. With a limit of 4 and あいう at 2 bytes
                // each, i = 1 reaches exactly 4 and returns あい. With aあい and a limit of 2, i = 1
                // reaches 3 bytes, so only a is returned and the double-byte character is never
                // split.
                for (int i = 0; i < sourceStr.Length; i++)
                {
                    String buf = sourceStr.Substring(0, (i + 1));
                    int byteCnt;
                    byteCnt = EncodingSJIS.GetByteCount(buf);
                    if (byteCnt >= sjisByte)
                    {
                        if (byteCnt == sjisByte)
                        {
                            return buf;
                        }
                        else
                        {
                            // 基準バイト数を超えた場合は1文字前までを返す
                            return sourceStr.Substring(0, i);
                        }
                    }
                }
            }
            catch (System.Text.EncoderFallbackException)
            {
                // Shift_JISでエンコード出来ない文字がある場合はブランクを返す
                return "";
            }
            // The total-size check above means the loop returns before reaching this line.
            return "";
        }

        /// <summary>
        /// 文字列に含まれるSJISで表現できない文字を指定文字で置換します。
        /// </summary>
        /// <param name="targetStr">対象文字列</param>
        /// <param name="replacementCharacter">置換文字</param>
        /// <returns>SJIS以外の文字が含まれているか</returns>
        public static bool ReplaceNonSJISCharacter(ref String targetStr, char replacementCharacter = '・')
        {
            // NULLまたは空文字の場合はそのまま返す
            if (String.IsNullOrEmpty(targetStr))
            {
                return false;
            }

            try
            {
                var ret = false;
                var targetBuilder = new StringBuilder(targetStr);
                for (int i = 0; i < targetBuilder.Length; i++)
                {
                    // 該当する文字をShift_JISエンコーディングでstring化する
                    var buffer = EncodingSJIS.GetString(EncodingSJIS.GetBytes(targetBuilder[i].ToString()));
                    // 空文字になる、もしくは変換後の文字が違う場合はShift_JISに収まらないと判断する
                    if(buffer.Length != 1 || (targetBuilder[i] != buffer[0]))
                    {
                        // The replacement happens in place, so the length never changes, and the
                        // default ・ is itself a Shift_JIS character.
                        targetBuilder[i] = replacementCharacter;
                        ret = true;
                    }
                }
                targetStr = targetBuilder.ToString();
                return ret;
            }
            catch (Exception e)
            when ((e is DecoderFallbackException) || (e is EncoderFallbackException))
            {
                // targetStr is left as it was, because the assignment above was never reached.
                return false;
            }
        }
    }
}
