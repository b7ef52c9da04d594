using System;
using System.IO;
using System.Text;
using BangoWebApi.StandInServer;
using Microsoft.Win32;
using Obtato.Kaikei.ExtService.HojinBangoWebApi;
using Obtato.Kaikei.ExtService.InvoiceBangoWebApi;
using Obtato.Kaikei.ExtService.Utility;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The COM lookup classes of 039 against the loopback stand-in of the two lookup web APIs; their
    /// addresses come from the registry values the classes read.
    /// </summary>
    public class Part039_ExtServiceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part039_" + Guid.NewGuid().ToString("N"));
        private readonly BangoStandInServer server;

        public Part039_ExtServiceTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "corporations.xml"),
                "<corporations>" +
                "<corporation><corporateNumber>9234567890123</corporateNumber><process>01</process><latest>0</latest>" +
                "<name>旧商号株式会社</name><kind>301</kind><prefectureName>東京都</prefectureName></corporation>" +
                "<corporation><corporateNumber>9234567890123</corporateNumber><process>11</process><latest>1</latest>" +
                "<name>新商号株式会社\u2764</name><kind>301</kind><prefectureName>東京都</prefectureName>" +
                "<cityName>千代田区</cityName><streetNumber>霞が関３丁目１－１</streetNumber></corporation>" +
                "<corporation><corporateNumber>8700110005901</corporateNumber><process>21</process><latest>1</latest>" +
                "<name>閉鎖株式会社</name><kind>301</kind></corporation>" +
                "</corporations>", Encoding.UTF8);
            File.WriteAllText(Path.Combine(folder, "announcements.json"),
                "[{\"registratedNumber\":\"T9234567890123\",\"latest\":\"1\",\"kind\":\"2\",\"name\":\"新商号株式会社\"," +
                "\"address\":\"東京都千代田区霞が関３丁目１－１\",\"addressRequest\":\"\"}," +
                "{\"registratedNumber\":\"T8700110005901\",\"latest\":\"1\",\"kind\":\"2\",\"name\":\"取消株式会社\"," +
                "\"address\":\"大阪府\",\"disposalDate\":\"2024-01-31\"}]", Encoding.UTF8);
            server = new BangoStandInServer(folder);
            server.Start();
            PointAt(server.HojinBangoWebApiAddress, server.InvoiceBangoWebApiAddress);
        }

        public void Dispose()
        {
            server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(WebApiAddress.RegistryKey, false);
            Directory.Delete(folder, true);
        }

        private static void PointAt(string hojin, string invoice)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(WebApiAddress.RegistryKey))
            {
                key.SetValue("HojinBangoWebApiAddress", hojin);
                key.SetValue("InvoiceBangoWebApiAddress", invoice);
            }
        }

        [Fact]
        public void HojinLookupTakesTheLatestRecordAndMarksNonSjisCharacters()
        {
            var joho = new HojinBangoWebApi().RequestHojinJoho("9234567890123");

            Assert.Equal(HojinBangoWebApiErrorCode.NoError, joho.ErrorCode);
            Assert.Equal("9234567890123", joho.HojinBango);
            Assert.Equal("新商号株式会社・", joho.Meisho);
            Assert.Equal("東京都千代田区霞が関３丁目１－１", joho.Jusho);
            Assert.True(joho.ContainedNonSJISCharacter);
        }

        [Fact]
        public void HojinLookupReportsClosedUnknownAndUnreachable()
        {
            var api = new HojinBangoWebApi();
            Assert.Equal(HojinBangoWebApiErrorCode.E4000, api.RequestHojinJoho("8700110005901").ErrorCode);
            Assert.Equal(HojinBangoWebApiErrorCode.E4000, api.RequestHojinJoho("5010001008846").ErrorCode);
            Assert.Equal(HojinBangoWebApiErrorCode.E3400, api.RequestHojinJoho("123").ErrorCode);

            PointAt("http://127.0.0.1:" + BangoStandInServer.FreePort() + "/", server.InvoiceBangoWebApiAddress);
            Assert.Equal(HojinBangoWebApiErrorCode.E3000, api.RequestHojinJoho("9234567890123").ErrorCode);
        }

        [Theory]
        [InlineData("9234567890123", HojinBangoCheckResult.NoError)]
        [InlineData("1234567890123", HojinBangoCheckResult.CheckDigitError)]
        [InlineData("923456789012", HojinBangoCheckResult.FormatError)]
        [InlineData("", HojinBangoCheckResult.Empty)]
        public void HojinBangoFormatCheck(string bango, HojinBangoCheckResult expected)
        {
            Assert.Equal(expected, new HojinBangoWebApi().CheckHojinBangoFormat(bango));
        }

        [Fact]
        public void InvoiceLookupReturnsTheRegisteredCorporation()
        {
            var joho = new InvoiceBangoWebApi().RequestJigyoshaJoho("T9234567890123");

            Assert.Equal(InvoiceBangoWebApiErrorCode.NoError, joho.ErrorCode);
            Assert.Equal("T9234567890123", joho.TorokuBango);
            Assert.Equal("新商号株式会社", joho.Meisho);
            Assert.Equal("東京都千代田区霞が関３丁目１－１", joho.Jusho);
            Assert.False(joho.ContainedNonSJISCharacter);
        }

        [Fact]
        public void InvoiceLookupTreatsACancelledRegistrationAsNotFound()
        {
            Assert.Equal(InvoiceBangoWebApiErrorCode.E2000, new InvoiceBangoWebApi().RequestJigyoshaJoho("T8700110005901").ErrorCode);
        }
    }
}
