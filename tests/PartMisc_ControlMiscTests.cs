using System;
using Obtato.CommonApp.WPF.Control.Misc;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// CommonApp.WPF.Control.Misc: the date rules the date controls apply, which other parts call too.
    /// No WPF type is touched.
    /// </summary>
    public class PartMisc_ControlMiscTests
    {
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
