using System.IO;
using System.Runtime.Serialization;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Xunit;

namespace Obtato.Tests
{
    public class Part049_ShotokuDataTests
    {
        private static T RoundTrip<T>(T data)
        {
            // The business service stores a return's forms with DataContractSerializer.
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, data);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ReturnOfTheCurrentYearKeepsItsFormsAndRowsButNoMyNumberThroughTheSerializer()
        {
            var data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            data.申告書B = 申告書B.CreateDefault(JNendo.R06);
            var page2 = data.申告書B.Page2Main;
            page2.所得内訳[0].種類.Value = "給与";
            page2.所得内訳[0].収入金額 = 3000000m;
            page2.所得内訳[1].種類.Value = "雑";
            page2.所得内訳[1].源泉徴収税額 = 10210m;
            var v2 = page2.AsV20();
            v2.扶養控除_V2[0].氏名.Value = "山田 一郎";
            v2.扶養控除_V2[1].氏名.Value = "山田 花子";
            v2.扶養控除_V2[1].個人番号.Value = "123456789012";
            data.青色申告決算書_農業所得用.年分 = 6m;
            data.収支内訳書_一般用.Page2[0].特殊事情[1].特殊事情.Value = "特になし";

            var read = (所得税申告書_V2_0)RoundTrip<所得税申告書>(data);

            var readPage2 = read.申告書B.Page2Main;
            Assert.IsType<申告書BPage2_V13>(readPage2);
            Assert.Equal("給与", readPage2.所得内訳[0].種類.Value);
            Assert.Equal(3000000m, readPage2.所得内訳[0].収入金額);
            Assert.Equal(10210m, readPage2.所得内訳[1].源泉徴収税額);
            var dependants = readPage2.AsV20().扶養控除_V2;
            Assert.Equal(4, dependants.Count);
            Assert.IsType<申告書BPage2扶養親族_V13>(dependants[1]);
            Assert.Equal("山田 一郎", dependants[0].氏名.Value);
            // A dependant's My Number is not kept in the saved return.
            Assert.Empty(dependants[1].個人番号.Value);
            Assert.IsType<青色申告決算書_農業所得用_V12>(read.青色申告決算書_農業所得用);
            Assert.Equal(6m, read.青色申告決算書_農業所得用.年分);
            Assert.IsType<収支内訳書_一般用Page2_V12>(read.収支内訳書_一般用.Page2[0]);
            Assert.Equal("特になし", read.収支内訳書_一般用.Page2[0].特殊事情[1].特殊事情.Value);
        }

        [Fact]
        public void EachScreenModuleBelongsToItsGroupAndKeepsItsViewName()
        {
            var statements = new[] { BOOT_MODULE.B_IPPAN, BOOT_MODULE.B_NOGYO, BOOT_MODULE.B_FUDOSAN, BOOT_MODULE.W_IPPAN, BOOT_MODULE.W_FUDOSAN };
            var returns = new[] { BOOT_MODULE.KAKUTEI_B, BOOT_MODULE.S_IRYOHI, BOOT_MODULE.S_SHOTOKU, BOOT_MODULE.S_JOTO, BOOT_MODULE.S_JOTOTOKUTEI,
                BOOT_MODULE.S_JOTOSHOTOKU, BOOT_MODULE.S_FUHYO, BOOT_MODULE.S_FUHYOTOKUTEI, BOOT_MODULE.S_SAKIMONOMEISAI, BOOT_MODULE.S_SAKIMONOFUHYO };
            foreach (var module in statements)
            {
                Assert.Equal(BOOT_MODULE.KESSANSHO, module.Convert帳票区分());
                Assert.Equal(module, BOOT_MODULE.NONE.ParseViewName(module.ToViewName()));
            }
            foreach (var module in returns)
            {
                Assert.Equal(BOOT_MODULE.SHINKOKUSHO, module.Convert帳票区分());
                Assert.Equal(module, BOOT_MODULE.NONE.ParseViewName(module.ToViewName()));
            }
            Assert.Equal(BOOT_MODULE.NONE, BOOT_MODULE.KESSANSHO.Convert帳票区分());
            Assert.Equal(BOOT_MODULE.NONE, BOOT_MODULE.SHINKOKUSHO.Convert帳票区分());
        }
    }
}
