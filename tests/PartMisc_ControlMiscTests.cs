using System;
using Obtato.CommonApp.WPF.Control.Misc;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// CommonApp.WPF.Control.Misc: the number, text and date rules the input controls apply.
    /// No WPF type is touched; only the plain rule classes behind the controls.
    /// </summary>
    public class PartMisc_ControlMiscTests
    {
        [Fact]
        public void NumBox_ShowsAmountWithGroupingDecimalsAndMinusSign()
        {
            Assert.Equal("△1,234,567.89", NumberFormat.Format(-1234567.891m, 2, MinusSignType.Triangle, false, true));
            Assert.Equal("(1,000)", NumberFormat.Format(-1000m, 0, MinusSignType.Bracket, false, true));
            Assert.Equal("1,000", NumberFormat.Format(-1000m, 0, MinusSignType.None, false, true));
            Assert.Equal("-1000", NumberFormat.Format(-1000m, 0, MinusSignType.Minus, false, false));
            Assert.Equal("1,000.50", NumberFormat.Format(1000.5m, 2, MinusSignType.Minus, true, true));
            Assert.Equal("1,000.5", NumberFormat.Format(1000.5m, 2, MinusSignType.Minus, false, true));
            Assert.Equal("0", NumberFormat.Format(-0.4m, 0, MinusSignType.Triangle, false, true));
            Assert.Equal(string.Empty, NumberFormat.Format(null, 0, MinusSignType.Minus, false, true));
        }

        [Fact]
        public void NumBox_ReadsTypedInput_FullWidthSignsAndCalculator()
        {
            decimal? v;
            Assert.True(NumberFormat.TryParse("△１，２３４", false, out v));
            Assert.Equal(-1234m, v);
            Assert.True(NumberFormat.TryParse("(500)", false, out v));
            Assert.Equal(-500m, v);
            Assert.True(NumberFormat.TryParse("", false, out v));
            Assert.Null(v);
            Assert.False(NumberFormat.TryParse("12a", false, out v));
            Assert.False(NumberFormat.TryParse("1+2", false, out v));

            Assert.True(NumberFormat.TryParse("1000*3-(200+100)/3", true, out v));
            Assert.Equal(2900m, v);
            Assert.True(NumberFormat.TryParse("-２×３", true, out v));
            Assert.Equal(-6m, v);
            Assert.False(NumberFormat.TryParse("5/0", true, out v));
            Assert.False(NumberFormat.TryParse("(1+2", true, out v));

            // Keys let through while typing: full-width forms count as their half-width ones.
            Assert.True(NumberFormat.IsInputChar('，', false, false));
            Assert.True(NumberFormat.IsInputChar('５', false, false));
            Assert.False(NumberFormat.IsInputChar('-', false, true));
            Assert.False(NumberFormat.IsInputChar('+', false, false));
            Assert.True(NumberFormat.IsInputChar('＋', true, true));
            Assert.False(NumberFormat.IsInputChar('a', true, false));
        }

        [Fact]
        public void NumBox_RangeRule_RejectsAndCorrects()
        {
            var rule = new NumberRule { CheckLength = 3, CheckLengthIgnoreSign = true, PositiveOnly = true, MaxValue = 500m, RoundDownDigit = 0 };
            Assert.True(rule.Accepts(500m));
            Assert.False(rule.Accepts(501m));
            Assert.False(rule.Accepts(-1m));
            Assert.False(rule.Accepts(12.5m));
            Assert.Equal(500m, rule.Correct(1234m));
            Assert.Equal(0m, rule.Correct(-5m));
            Assert.Equal(12m, rule.Correct(12.9m));

            // Counting the sign makes "-99" three digits, so a 2-digit limit corrects it to -9.
            var signed = new NumberRule { CheckLength = 2, CheckLengthIgnoreSign = false };
            Assert.False(signed.Accepts(-10m));
            Assert.Equal(-9m, signed.Correct(-123m));
        }

        [Fact]
        public void LimitTextBox_CutsOnlyWhatWasTyped()
        {
            int caret;
            // Shift_JIS bytes: each kana is 2, so 4 bytes keep two.
            Assert.Equal("あい", TextLimit.Fit("あいう", 0, 3, 4, CodeCheck.None, LengthCheck.OK, out caret));
            // Typed in the middle: the inserted run is shortened, the text around it stays.
            Assert.Equal("abXcd", TextLimit.Fit("abXYZcd", 2, 3, 5, CodeCheck.None, LengthCheck.All, out caret));
            Assert.Equal(3, caret);
            Assert.Equal("123", TextLimit.Fit("１2a3", 0, 4, 0, CodeCheck.CheckSuji, LengthCheck.None, out caret));
            // Half-width only: the half-width katakana stays, the full-width kana goes.
            Assert.Equal("ｱ1", TextLimit.Fit("ｱあ1", 0, 3, 10, CodeCheck.None, LengthCheck.HalfAndCode, out caret));
            // Text that was already too long (set from a binding) is cut at the end.
            Assert.Equal("abc", TextLimit.Fit("abcdef", 6, 0, 3, CodeCheck.None, LengthCheck.All, out caret));
            Assert.Equal("abcdef", TextLimit.Fit("abcdef", 0, 6, 3, CodeCheck.None, LengthCheck.None, out caret));
        }

        [Fact]
        public void DateBox_FormatsAndReadsJapaneseEras()
        {
            var d = new DateTime(2023, 4, 1);
            Assert.Equal("R05.04.01", DateFormatter.DateFormat(d, DEF.和暦日付8桁表示Symbol, false));
            Assert.Equal("令和05年04月01日", DateFormatter.DateFormat(d, DEF.和暦, false));
            Assert.Equal("2023/04/01", DateFormatter.DateFormat(d, DEF.西暦, false));
            Assert.Equal("R5.4.1", DateFormatter.DateFormat(d, DEF.和暦, true));
            Assert.Equal(string.Empty, DateFormatter.DateFormat(null, DEF.和暦, false));

            int year;
            char? gengo;
            Assert.True(DateFormatter.GetWareki(new DateTime(1989, 1, 7), out year, out gengo));
            Assert.Equal(64, year);
            Assert.Equal('S', gengo);
            Assert.True(DateFormatter.GetWareki(new DateTime(1989, 1, 8), out year, out gengo));
            Assert.Equal(1, year);
            Assert.Equal('H', gengo);
            Assert.False(DateFormatter.GetWareki(new DateTime(1800, 1, 1), out year, out gengo));

            DateTime? parsed;
            Assert.True(DateFormatter.TryParse("ｒ５．４．１", out parsed));
            Assert.Equal(d, parsed);
            Assert.True(DateFormatter.TryParse("H31/4/30", out parsed));
            Assert.Equal(new DateTime(2019, 4, 30), parsed);
            Assert.True(DateFormatter.TryParse("20230401", out parsed));
            Assert.Equal(d, parsed);
            Assert.True(DateFormatter.TryParse("R050401", out parsed));
            Assert.Equal(d, parsed);
            Assert.True(DateFormatter.TryParse("令和5年4月1日", out parsed));
            Assert.Equal(d, parsed);
            Assert.False(DateFormatter.TryParse("R5.2.30", out parsed));
            Assert.False(DateFormatter.TryParse("X5.4.1", out parsed));
        }
    }
}
