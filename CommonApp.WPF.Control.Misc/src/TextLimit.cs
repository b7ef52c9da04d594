using System.Text;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// LimitTextBox の文字と長さの規則。WPF に依らない。
    /// </summary>
    internal static class TextLimit
    {
        private static Encoding _sjis;

        /// <summary>変換できない文字で例外を出す Shift_JIS</summary>
        private static Encoding Sjis
        {
            get
            {
                if (_sjis == null)
                {
                    _sjis = Encoding.GetEncoding("Shift_JIS", new EncoderExceptionFallback(), new DecoderExceptionFallback());
                }
                return _sjis;
            }
        }

        /// <summary>
        /// 1文字（サロゲートペアは2 char で1文字）の Shift_JIS バイト数。変換できなければ 0。
        /// </summary>
        private static int SjisBytes(string ch)
        {
            try
            {
                return Sjis.GetByteCount(ch);
            }
            catch (EncoderFallbackException)
            {
                return 0;
            }
        }

        /// <summary>
        /// 1文字が規則に合えばその文字（全角数字は CheckSuji で半角にする）を、合わなければ null を返す。
        /// </summary>
        internal static string Accept(string ch, CodeCheck code, LengthCheck length)
        {
            if (code == CodeCheck.CheckSuji)
            {
                char c = ch[0];
                if (ch.Length == 1 && c >= '０' && c <= '９')
                {
                    ch = ((char)('0' + (c - '０'))).ToString();
                }
                if (ch.Length != 1 || ch[0] < '0' || ch[0] > '9')
                {
                    return null;
                }
            }
            if (length == LengthCheck.OK && SjisBytes(ch) == 0)
            {
                return null;
            }
            if (length == LengthCheck.HalfAndCode && SjisBytes(ch) != 1)
            {
                return null;
            }
            return ch;
        }

        /// <summary>
        /// 1文字の長さ（LengthCheck の数え方で）
        /// </summary>
        internal static int Measure(string ch, LengthCheck length)
        {
            if (length == LengthCheck.OK)
            {
                return SjisBytes(ch);
            }
            return ch.Length;
        }

        /// <summary>
        /// 文字列全体の長さ（LengthCheck の数え方で）
        /// </summary>
        internal static int Measure(string text, int start, int count, LengthCheck length)
        {
            int total = 0;
            for (int i = start; i < start + count; i += CharLength(text, i))
            {
                total += Measure(text.Substring(i, CharLength(text, i)), length);
            }
            return total;
        }

        private static int CharLength(string text, int i)
        {
            return (char.IsHighSurrogate(text[i]) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1])) ? 2 : 1;
        }

        /// <summary>
        /// text の [offset, offset+added) に入った文字を規則に合わせる。
        /// 合わない文字を落とし、なお長すぎれば入った文字を後ろから削る。それでも長ければ（元から長い）末尾を削る。
        /// </summary>
        /// <param name="caret">入った文字の直後の位置（直した後）</param>
        internal static string Fit(string text, int offset, int added, int maxLength, CodeCheck code, LengthCheck length, out int caret)
        {
            text = text ?? string.Empty;
            if (offset < 0 || offset > text.Length) { offset = 0; added = text.Length; }
            if (offset + added > text.Length) { added = text.Length - offset; }

            string head = text.Substring(0, offset);
            string tail = text.Substring(offset + added);
            var inserted = new StringBuilder();
            for (int i = offset; i < offset + added; i += CharLength(text, i))
            {
                string ch = Accept(text.Substring(i, CharLength(text, i)), code, length);
                if (ch != null)
                {
                    inserted.Append(ch);
                }
            }

            bool limited = length != LengthCheck.None && maxLength > 0;
            if (limited)
            {
                int room = maxLength - Measure(head, 0, head.Length, length) - Measure(tail, 0, tail.Length, length);
                string ins = inserted.ToString();
                int keep = 0;
                int used = 0;
                while (keep < ins.Length)
                {
                    int n = CharLength(ins, keep);
                    int w = Measure(ins.Substring(keep, n), length);
                    if (used + w > room) break;
                    used += w;
                    keep += n;
                }
                inserted.Length = keep;
            }

            caret = head.Length + inserted.Length;
            string result = head + inserted + tail;
            if (limited)
            {
                // 元の文字列が既に長すぎた（バインド等で設定された）場合は末尾を削る
                int end = 0;
                int used = 0;
                while (end < result.Length)
                {
                    int n = CharLength(result, end);
                    int w = Measure(result.Substring(end, n), length);
                    if (used + w > maxLength) break;
                    used += w;
                    end += n;
                }
                result = result.Substring(0, end);
                if (caret > end) caret = end;
            }
            return result;
        }
    }
}
