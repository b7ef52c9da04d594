using System.Collections.Generic;
using System.Text;

namespace Obtato.App.Atena
{
    /// <summary>
    /// 文字種の変換と、文字数・Shift_JISバイト数での切り詰め・分割。
    /// The "Only..." patterns convert to half-width and then keep only the named characters; the
    /// other patterns convert and keep everything else as it is.
    /// </summary>
    internal static class StringFormat
    {
        public enum CharTypePattern
        {
            AllCharExceptHankakuKana,       // 半角カナを全角に
            ZenkakuAllChar,                 // 全て全角に
            HankakuAlphabetNumberSymbol,    // 英数記号を半角に
            OnlyHankakuNumber,
            OnlyHankakuNumberHyphen,
            OnlyHankakuAlphabetNumber,
            OnlyHankakuNumberAndCapAlphabet,
            OnlyHankakuKana
        }

        private static readonly Encoding SJIS = Encoding.GetEncoding("Shift_JIS");

        // 半角カナ(U+FF61-U+FF9F)と同じ並びの全角文字
        private const string HankakuKana = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";
        private const string ZenkakuKana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        private const string Dakuten = "ﾞ";
        private const string Handakuten = "ﾟ";
        private const string HyphenLike = "ー‐−–―ｰ";

        public static string GetString(CharTypePattern pattern, string org)
        {
            if (string.IsNullOrEmpty(org))
            {
                return string.Empty;
            }

            switch (pattern)
            {
                case CharTypePattern.AllCharExceptHankakuKana:
                    return ToZenkakuKana(org);
                case CharTypePattern.ZenkakuAllChar:
                    return ToZenkakuAscii(ToZenkakuKana(org));
                case CharTypePattern.HankakuAlphabetNumberSymbol:
                    return ToHankakuAscii(org);
                case CharTypePattern.OnlyHankakuNumber:
                    return Keep(ToHankakuAscii(org), c => c >= '0' && c <= '9');
                case CharTypePattern.OnlyHankakuNumberHyphen:
                    return Keep(ToHankakuAscii(ReplaceHyphens(org)), c => (c >= '0' && c <= '9') || c == '-');
                case CharTypePattern.OnlyHankakuAlphabetNumber:
                    return Keep(ToHankakuAscii(org), c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'));
                case CharTypePattern.OnlyHankakuNumberAndCapAlphabet:
                    return Keep(ToHankakuAscii(org), c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'));
                case CharTypePattern.OnlyHankakuKana:
                    return Keep(ToHankakuKana(org.Replace('　', ' ')), c => c == ' ' || (c >= '\uFF61' && c <= '\uFF9F'));
                default:
                    return org;
            }
        }

        /// <summary>
        /// 先頭から最大文字数までを返す。null は空文字。
        /// </summary>
        public static string CutStringLen(string org, int maxLength)
        {
            if (org == null)
            {
                return string.Empty;
            }
            return org.Length <= maxLength ? org : org.Substring(0, maxLength);
        }

        /// <summary>
        /// 先頭からShift_JISで最大バイト数に収まるところまでを返す。2バイト文字は途中で切らない。
        /// </summary>
        public static string CutStringByte(string org, int maxByteCount)
        {
            if (org == null)
            {
                return string.Empty;
            }
            return org.Substring(0, FitLength(org, 0, maxByteCount));
        }

        public static int GetSJISByteCount(string org)
        {
            return string.IsNullOrEmpty(org) ? 0 : SJIS.GetByteCount(org);
        }

        /// <summary>
        /// Shift_JISのバイト数で順に分ける。結果は sizes と同じ数で、収まらない残りは捨てる。
        /// </summary>
        public static List<string> SplitByByteSize(string org, int[] sizes)
        {
            var result = new List<string>();
            int start = 0;
            string text = org ?? string.Empty;
            foreach (int size in sizes)
            {
                int length = FitLength(text, start, size);
                result.Add(text.Substring(start, length));
                start += length;
            }
            return result;
        }

        /// <summary>
        /// 文字数で順に分ける。結果は sizes と同じ数で、収まらない残りは捨てる。
        /// </summary>
        public static List<string> SplitByLength(string org, int[] sizes)
        {
            var result = new List<string>();
            int start = 0;
            string text = org ?? string.Empty;
            foreach (int size in sizes)
            {
                int length = System.Math.Min(size, text.Length - start);
                result.Add(text.Substring(start, length));
                start += length;
            }
            return result;
        }

        // start から maxByteCount バイトに収まる文字数(サロゲートペアは分けない)
        private static int FitLength(string text, int start, int maxByteCount)
        {
            int bytes = 0;
            int i = start;
            while (i < text.Length)
            {
                int charCount = char.IsHighSurrogate(text[i]) && i + 1 < text.Length ? 2 : 1;
                int charBytes = SJIS.GetByteCount(text.Substring(i, charCount));
                if (bytes + charBytes > maxByteCount)
                {
                    break;
                }
                bytes += charBytes;
                i += charCount;
            }
            return i - start;
        }

        private static string Keep(string org, System.Func<char, bool> keep)
        {
            var sb = new StringBuilder(org.Length);
            foreach (char c in org)
            {
                if (keep(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static string ReplaceHyphens(string org)
        {
            var sb = new StringBuilder(org);
            for (int i = 0; i < sb.Length; i++)
            {
                if (HyphenLike.IndexOf(sb[i]) >= 0)
                {
                    sb[i] = '-';
                }
            }
            return sb.ToString();
        }

        // 全角英数記号(U+FF01-U+FF5E)と全角スペースを半角に
        private static string ToHankakuAscii(string org)
        {
            var sb = new StringBuilder(org.Length);
            foreach (char c in org)
            {
                if (c >= '！' && c <= '～')
                {
                    sb.Append((char)(c - 0xFEE0));
                }
                else
                {
                    sb.Append(c == '　' ? ' ' : c);
                }
            }
            return sb.ToString();
        }

        // 半角英数記号とスペースを全角に
        private static string ToZenkakuAscii(string org)
        {
            var sb = new StringBuilder(org.Length);
            foreach (char c in org)
            {
                if (c >= '!' && c <= '~')
                {
                    sb.Append((char)(c + 0xFEE0));
                }
                else
                {
                    sb.Append(c == ' ' ? '　' : c);
                }
            }
            return sb.ToString();
        }

        // 半角カナを全角カタカナに。濁点・半濁点は前の文字と合わせる(ｶﾞ→ガ、ﾊﾟ→パ、ｳﾞ→ヴ)
        private static string ToZenkakuKana(string org)
        {
            var sb = new StringBuilder(org.Length);
            foreach (char c in org)
            {
                int index = HankakuKana.IndexOf(c);
                if (index < 0)
                {
                    sb.Append(c);
                    continue;
                }
                char zenkaku = ZenkakuKana[index];
                if (sb.Length > 0 && (zenkaku == '゛' || zenkaku == '゜'))
                {
                    char last = sb[sb.Length - 1];
                    char voiced = zenkaku == '゛' ? (last == 'ウ' ? 'ヴ' : (char)(last + 1)) : (char)(last + 2);
                    bool canVoice = zenkaku == '゛'
                        ? last == 'ウ' || ("カキクケコサシスセソタチツテトハヒフヘホ".IndexOf(last) >= 0)
                        : "ハヒフヘホ".IndexOf(last) >= 0;
                    if (canVoice)
                    {
                        sb[sb.Length - 1] = voiced;
                        continue;
                    }
                }
                sb.Append(zenkaku);
            }
            return sb.ToString();
        }

        // ひらがな・全角カタカナを半角カナに。濁音・半濁音は2文字に分ける
        private static string ToHankakuKana(string org)
        {
            var sb = new StringBuilder(org.Length);
            foreach (char c in org)
            {
                char kana = c >= 'ぁ' && c <= 'ゖ' ? (char)(c + 0x60) : c;
                int index = ZenkakuKana.IndexOf(kana);
                if (index >= 0)
                {
                    sb.Append(HankakuKana[index]);
                }
                else if (kana == 'ヴ')
                {
                    sb.Append('ｳ').Append(Dakuten);
                }
                else if ("ガギグゲゴザジズゼゾダヂヅデドバビブベボ".IndexOf(kana) >= 0)
                {
                    sb.Append(HankakuKana[ZenkakuKana.IndexOf((char)(kana - 1))]).Append(Dakuten);
                }
                else if ("パピプペポ".IndexOf(kana) >= 0)
                {
                    sb.Append(HankakuKana[ZenkakuKana.IndexOf((char)(kana - 2))]).Append(Handakuten);
                }
                else
                {
                    sb.Append(kana);
                }
            }
            return sb.ToString();
        }
    }
}
