using System;
using System.IO;
using System.Text;
using BangoWebApi.StandInServer;
using Microsoft.Win32;
using Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi;
using Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The lookup clients of the income-tax modules (050), as the sales/purchase detail board of 052
    /// calls them, against the loopback stand-in of the two lookup web APIs; the addresses come from
    /// the registry values the clients read.
    /// </summary>
    public class Part050_BangoWebApiTests : IDisposable
    {
        private const string RegistryKey = @"Software\Obtato\Kaikei\ExtService";

        private static readonly string LongName = new string('株', 160);

        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part050_" + Guid.NewGuid().ToString("N"));
        private readonly BangoStandInServer server;

        public Part050_BangoWebApiTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "corporations.xml"),
                "<corporations>" +
                "<corporation><corporateNumber>1180301018771</corporateNumber><process>01</process><latest>1</latest>" +
                "<name>" + LongName + "</name><kind>401</kind><prefectureName></prefectureName>" +
                "<addressOutside>アメリカ合衆国カリフォルニア州</addressOutside></corporation>" +
                "</corporations>", Encoding.UTF8);
            File.WriteAllText(Path.Combine(folder, "announcements.json"),
                "[{\"registratedNumber\":\"T5011001021649\",\"latest\":\"1\",\"kind\":\"1\",\"name\":\"山田太郎\"," +
                "\"address\":\"\",\"addressRequest\":\"大阪府大阪市北区梅田１丁目\"}]", Encoding.UTF8);
            server = new BangoStandInServer(folder);
            server.Start();
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                key.SetValue("HojinBangoWebApiAddress", server.HojinBangoWebApiAddress);
                key.SetValue("InvoiceBangoWebApiAddress", server.InvoiceBangoWebApiAddress);
            }
        }

        public void Dispose()
        {
            server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CorporateLookupOfAForeignCompanyTakesTheForeignAddressAndCutsTheName()
        {
            var joho = new HojinBangoWebApi().RequestHojinJoho("1180301018771");

            Assert.Equal(HojinBangoWebApiErrorCode.NoError, joho.ErrorCode);
            Assert.Equal("1180301018771", joho.HojinBango);
            Assert.Equal(new string('株', 150), joho.Meisho);
            Assert.Equal("アメリカ合衆国カリフォルニア州", joho.Jusho);
            Assert.False(joho.ContainedNonSJISCharacter);
        }

        [Fact]
        public void InvoiceLookupOfAnIndividualTakesTheRequestedAddress()
        {
            var joho = new InvoiceBangoWebApi().RequestJigyoshaJoho("T5011001021649");

            Assert.Equal(InvoiceBangoWebApiErrorCode.NoError, joho.ErrorCode);
            Assert.Equal("T5011001021649", joho.TorokuBango);
            Assert.Equal("山田太郎", joho.Meisho);
            Assert.Equal("大阪府大阪市北区梅田１丁目", joho.Jusho);
        }

        [Fact]
        public void MalformedNumbersAreRefused()
        {
            var hojin = new HojinBangoWebApi();
            Assert.Equal(HojinBangoCheckResult.CheckDigitError, hojin.CheckHojinBangoFormat("2180301018771"));
            Assert.Equal(HojinBangoCheckResult.FormatError, hojin.CheckHojinBangoFormat("１１８０３０１０１８７７１"));

            var invoice = new InvoiceBangoWebApi();
            Assert.Equal(InvoiceBangoCheckResult.FormatError, invoice.CheckInvoiceBangoFormat("t5011001021649"));
            Assert.Equal(InvoiceBangoCheckResult.Empty, invoice.CheckInvoiceBangoFormat(null));
            // Sent unchecked, the number is refused by the service with 400.
            Assert.Equal(InvoiceBangoWebApiErrorCode.E1400, invoice.RequestJigyoshaJoho("5011001021649").ErrorCode);
        }
    }
}
