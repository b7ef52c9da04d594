using System;
using System.Globalization;
using System.Text;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 数値の表示・入力の規則（NumBox、NumBlock が使う）。WPF に依らない。
    /// </summary>
    internal static class NumberFormat
    {
        /// <summary>
        /// 表示用の文字列。小数は decimalDigit 桁で切り捨て、負の値は sign の形で示す。
        /// </summary>
        internal static string Format(decimal? value, int decimalDigit, MinusSignType sign, bool preserveTrailingZero, bool grouping)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            if (decimalDigit < 0) decimalDigit = 0;
            decimal abs = RoundDown(Math.Abs(value.Value), decimalDigit);

            var format = new StringBuilder(grouping ? "#,0" : "0");
            if (decimalDigit > 0)
            {
                format.Append('.').Append(preserveTrailingZero ? '0' : '#', decimalDigit);
            }
            string body = abs.ToString(format.ToString(), CultureInfo.InvariantCulture);

            if (value.Value >= 0 || abs == 0)
            {
                return body;
            }
            switch (sign)
            {
                case MinusSignType.Minus: return "-" + body;
                case MinusSignType.MathSign: return "\u2212" + body;
                case MinusSignType.Triangle: return "△" + body;
                case MinusSignType.Bracket: return "(" + body + ")";
                default: return body;
            }
        }

        /// <summary>
        /// 入力中の文字列（桁区切りなし、負は "-"）
        /// </summary>
        internal static string FormatForEdit(decimal? value)
        {
            return value.HasValue ? value.Value.ToString("0.############################", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// 0 方向へ digits 桁に切り捨てる
        /// </summary>
        internal static decimal RoundDown(decimal value, int digits)
        {
            if (digits < 0) digits = 0;
            decimal scale = 1m;
            for (int i = 0; i < digits; i++) scale *= 10m;
            return Math.Truncate(value * scale) / scale;
        }

        /// <summary>
        /// 数字の桁数（整数部と、末尾の0を除いた小数部）。ignoreSign が false なら負号も1桁と数える。
        /// </summary>
        internal static int CountDigits(decimal value, bool ignoreSign)
        {
            string s = FormatForEdit(Math.Abs(value)).Replace(".", string.Empty);
            int n = s.Length;
            if (!ignoreSign && value < 0) n++;
            return n;
        }

        /// <summary>
        /// 入力された文字列を数値にする。全角、桁区切り、△▲・括弧の負数を受け付け、空は null。
        /// calculator が true なら四則演算と括弧の式を計算する。
        /// </summary>
        internal static bool TryParse(string text, bool calculator, out decimal? value)
        {
            value = null;
            string s = Normalize(text);
            if (s.Length == 0)
            {
                return true;
            }
            bool negative = false;
            if (s[0] == '△' || s[0] == '▲')
            {
                negative = true;
                s = s.Substring(1);
            }
            else if (!calculator && s.Length > 2 && s[0] == '(' && s[s.Length - 1] == ')')
            {
                negative = true;
                s = s.Substring(1, s.Length - 2);
            }

            decimal result;
            if (calculator)
            {
                var parser = new Expression(s);
                if (!parser.TryEvaluate(out result)) return false;
            }
            else if (!decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
            {
                return false;
            }
            value = negative ? -result : result;
            return true;
        }

        /// <summary>
        /// 入力中に受け付ける文字かどうか
        /// </summary>
        internal static bool IsInputChar(char c, bool calculator, bool positiveOnly)
        {
            c = ToHalf(c);
            if (c >= '0' && c <= '9') return true;
            if (c == '.' || c == ',') return true;
            if (c == '-') return calculator || !positiveOnly;
            if (c == '△' || c == '▲') return !positiveOnly;
            return calculator && "+*/()".IndexOf(c) >= 0;
        }

        /// <summary>
        /// 全角を半角に、各種マイナス・乗除記号を ASCII にし、桁区切りと空白を除く
        /// </summary>
        private static string Normalize(string text)
        {
            var sb = new StringBuilder();
            foreach (char c0 in text ?? string.Empty)
            {
                char c = ToHalf(c0);
                if (c == ',' || char.IsWhiteSpace(c)) continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static char ToHalf(char c)
        {
            if (c >= '！' && c <= '～') c = (char)(c - '！' + '!');
            switch (c)
            {
                case '\u2212': case 'ー': case '‐': case '―': return '-';
                case '×': return '*';
                case '÷': return '/';
                default: return c;
            }
        }

        /// <summary>
        /// 電卓機能の式（+ - * / と括弧、単項の -）を decimal で計算する
        /// </summary>
        private sealed class Expression
        {
            private readonly string _s;
            private int _pos;

            internal Expression(string s) { _s = s; }

            internal bool TryEvaluate(out decimal result)
            {
                result = 0;
                try
                {
                    decimal v;
                    if (!Sum(out v) || _pos != _s.Length) return false;
                    result = v;
                    return true;
                }
                catch (DivideByZeroException) { return false; }
                catch (OverflowException) { return false; }
            }

            private bool Sum(out decimal v)
            {
                if (!Product(out v)) return false;
                while (_pos < _s.Length && (_s[_pos] == '+' || _s[_pos] == '-'))
                {
                    char op = _s[_pos++];
                    decimal r;
                    if (!Product(out r)) return false;
                    v = op == '+' ? v + r : v - r;
                }
                return true;
            }

            private bool Product(out decimal v)
            {
                if (!Unary(out v)) return false;
                while (_pos < _s.Length && (_s[_pos] == '*' || _s[_pos] == '/'))
                {
                    char op = _s[_pos++];
                    decimal r;
                    if (!Unary(out r)) return false;
                    v = op == '*' ? v * r : v / r;
                }
                return true;
            }

            private bool Unary(out decimal v)
            {
                v = 0;
                if (_pos < _s.Length && _s[_pos] == '-')
                {
                    _pos++;
                    if (!Unary(out v)) return false;
                    v = -v;
                    return true;
                }
                if (_pos < _s.Length && _s[_pos] == '(')
                {
                    _pos++;
                    if (!Sum(out v) || _pos >= _s.Length || _s[_pos] != ')') return false;
                    _pos++;
                    return true;
                }
                int start = _pos;
                while (_pos < _s.Length && (char.IsDigit(_s[_pos]) || _s[_pos] == '.')) _pos++;
                return _pos > start && decimal.TryParse(_s.Substring(start, _pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v);
            }
        }
    }

    /// <summary>
    /// NumBox の値の範囲の規則。WPF に依らない。
    /// </summary>
    internal struct NumberRule
    {
        internal int CheckLength;
        internal bool CheckLengthIgnoreSign;
        internal bool PositiveOnly;
        internal decimal? MinValue;
        internal decimal? MaxValue;
        internal int RoundDownDigit;

        /// <summary>
        /// 値が規則に合うか
        /// </summary>
        internal bool Accepts(decimal value)
        {
            if (PositiveOnly && value < 0) return false;
            if (MinValue.HasValue && value < MinValue.Value) return false;
            if (MaxValue.HasValue && value > MaxValue.Value) return false;
            if (NumberFormat.RoundDown(value, RoundDownDigit) != value) return false;
            if (CheckLength > 0 && NumberFormat.CountDigits(value, CheckLengthIgnoreSign) > CheckLength) return false;
            return true;
        }

        /// <summary>
        /// 規則に合う一番近い値にする（小数は切り捨て、範囲外は端の値、桁あふれはその桁数の最大値）
        /// </summary>
        internal decimal Correct(decimal value)
        {
            value = NumberFormat.RoundDown(value, RoundDownDigit);
            if (PositiveOnly && value < 0) value = 0;
            if (CheckLength > 0 && NumberFormat.CountDigits(value, CheckLengthIgnoreSign) > CheckLength)
            {
                int intDigits = CheckLength - (CheckLengthIgnoreSign || value >= 0 ? 0 : 1);
                decimal max = 0;
                for (int i = 0; i < intDigits && i < 28; i++) max = max * 10 + 9;
                value = value < 0 ? -max : max;
            }
            if (MinValue.HasValue && value < MinValue.Value) value = MinValue.Value;
            if (MaxValue.HasValue && value > MaxValue.Value) value = MaxValue.Value;
            return value;
        }
    }
}
