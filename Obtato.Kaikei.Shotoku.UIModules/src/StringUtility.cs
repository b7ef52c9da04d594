/*
 * Fits strings to Shift_JIS limits: one method truncates to a byte budget without splitting a
 * double-byte character, the other swaps characters that do not survive a Shift_JIS round trip.
 * Both share one cached Shift_JIS encoding.
 */
using System.Text;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// 文字列ユーティリティ
    /// </summary>
    public class StringUtility
    {
        /// <summary>Shift_JISエンコーディング</summary>
        private static readonly Encoding EncodingSJIS = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Shift_JISのバイト数で文字列を切り詰める
        /// </summary>
        public static string TruncateBySJISByte(string sourceStr, int sjisByte)
        {
            if (string.IsNullOrEmpty(sourceStr))
            {
                // Null and empty inputs are returned as they are.
                return sourceStr;
            }

            try
            {
                if (EncodingSJIS.GetByteCount(sourceStr) <= sjisByte)
                {
                    return sourceStr;
                }

                // Grows the prefix one character at a time until its byte count reaches the limit;
                // for "あいう" with limit 3, "あ" is 2 bytes and "あい" is 4, overshooting, so "あ" is
                // returned, while limit 4 returns "あい".
                for (int i = 0; i < sourceStr.Length; i++)
                {
                    string part = sourceStr.Substring(0, i + 1);
                    int byteCount = EncodingSJIS.GetByteCount(part);
                    if (byteCount >= sjisByte)
                    {
                        if (byteCount == sjisByte)
                        {
                            return part;
                        }
                        // The last character would straddle the limit, so it is dropped; a limit
                        // of 0 or less ends here at i = 0 with an empty string.
                        return sourceStr.Substring(0, i);
                    }
                }
            }
            catch (EncoderFallbackException)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Shift_JISで表現できない文字を置換する
        /// </summary>
        /// <returns>置換が行われた場合true</returns>
        public static bool ReplaceNonSJISCharacter(ref string targetStr, char replacementCharacter = '・')
        {
            if (string.IsNullOrEmpty(targetStr))
            {
                return false;
            }

            try
            {
                bool replaced = false;
                var builder = new StringBuilder(targetStr);
                for (int i = 0; i < builder.Length; i++)
                {
                    // Each character is encoded and decoded alone; one without a Shift_JIS mapping
                    // comes back as a different fallback character, so the comparison flags it.
                    string converted = EncodingSJIS.GetString(EncodingSJIS.GetBytes(new char[] { builder[i] }));
                    if (converted.Length != 1 || builder[i] != converted[0])
                    {
                        builder[i] = replacementCharacter;
                        replaced = true;
                    }
                }
                // targetStr is reassigned only on this path; after an exception it keeps its
                // original value and false is returned.
                targetStr = builder.ToString();
                return replaced;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
            catch (EncoderFallbackException)
            {
                return false;
            }
        }
    }
}
