using System;
using System.IO;
using System.Net;
using System.Text;
using EtaxReception.StandInServer;
using Microsoft.Win32;
using Obtato.Kaikei.EtaxOnline;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The COM class of 057 that the accounting program calls to hand its returns to the e-Tax online
    /// service, against the loopback stand-in of that service; the address comes from the registry value
    /// the class reads (HKCU\Software\Obtato\Kaikei\&lt;inner version&gt;\EtaxOnlineWebApiAddress).
    /// </summary>
    public class Part057_EtaxOnlineTests : IDisposable
    {
        private readonly string innerVersion = "Part057_" + Guid.NewGuid().ToString("N");
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part057_" + Guid.NewGuid().ToString("N"));
        private readonly EtaxReceptionStandInServer server;
        private readonly EtaxOnline etax = new EtaxOnline();

        public Part057_EtaxOnlineTests()
        {
            Directory.CreateDirectory(folder);
            server = new EtaxReceptionStandInServer(folder);
            server.Start();
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("EtaxOnlineWebApiAddress", server.Address);
            }
            etax.Initialize("Kaikei", "30", innerVersion);
        }

        private string KeyPath => @"Software\Obtato\Kaikei\" + innerVersion;

        public void Dispose()
        {
            server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReturnSentIsShownOnTheEfilingPageOfItsSession()
        {
            var shotoku = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                          "<DATA xmlns=\"http://xml.e-tax.nta.go.jp/XSD/shotoku\"><KOA020 /><KOB060 /></DATA>";

            var result = etax.SendBootParamForEtaxSend(123, "ABCDEFGHIJKL", shotoku, "");

            Assert.Equal((int)ErrorCode.NoError, result.Response.ErrorCode);
            Assert.Equal(201, result.Response.HttpStatusCode);
            Assert.Equal(server.Address + "api/boot-param", result.Response.RequestUrl);
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var page = client.DownloadString(etax.GetEtaxOnlineUrl() + "etax/index.html?token=" + result.SessionGuid);
                Assert.Contains("ReportSend", page);
                Assert.Contains("0000123_ABCDEFGHIJKL", page);
                Assert.Contains("Kaikei30", page);
                Assert.Contains("http://xml.e-tax.nta.go.jp/XSD/shotoku: KOA020, KOB060", page);
            }
        }

        [Fact]
        public void RejectedReturnAndMissingAddressReachTheCallerAsModuleCodes()
        {
            var result = etax.SendBootParamForEtaxSend(123, "ABCDEFGHIJKL", "<html />", null);
            Assert.Equal((int)ErrorCode.E2003, result.Response.ErrorCode);
            Assert.Equal(400, result.Response.HttpStatusCode);
            Assert.Empty(Directory.GetDirectories(folder));

            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("EtaxOnlineWebApiAddress", "");
            }
            etax.SetEtaxOnlineDefaultUrl("");
            Assert.Equal((int)ErrorCode.E0006, etax.SendBootParamForMessageBox(123, "ABCDEFGHIJKL").Response.ErrorCode);
        }
    }
}
