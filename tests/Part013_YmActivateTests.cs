using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.NorviTor.StandInServer;
using Obtato.YmActivate.Center;
using Obtato.YmActivate.Wizard.Model;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The activation module (part 013) against the licence stand-in on loopback: the network settings point
    /// the service entry URLs and the center information URLs at it.
    /// </summary>
    public class Part013_YmActivateTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part013_" + Guid.NewGuid().ToString("N"));
        private readonly string productId = "Part013Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string modules;
        private readonly StandInServer server;
        private readonly ProductInfo product;

        public Part013_YmActivateTests()
        {
            modules = Directory.CreateDirectory(Path.Combine(root, "modules")).FullName;
            File.WriteAllText(Path.Combine(modules, "modules.xml"), "<Modules />");

            string productDir = Directory.CreateDirectory(Path.Combine(root, "product")).FullName;
            string exe = Path.Combine(productDir, "Product.exe");
            File.Copy(typeof(ActivationWizardModel).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(productDir, "ModuleDef.xml"),
                "<ModuleDef ID='" + productId + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>" + productId + "</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
            product = new ProductInfo(exe);

            server = new StandInServer(Obtato.Drive.StandInServer.DriveStandInServer.FreePort(), modules);
            server.Start();
            using (var key = Registry.CurrentUser.CreateSubKey(NetworkSettingRegistry.KeyPath))
            {
                key.SetValue("AuthUrlListService", server.BaseUrl + "AuthUrlList");
                key.SetValue("ValidateSysDateService", server.BaseUrl + "ValidateSysDate");
                key.SetValue("CenterFaqUrl", server.BaseUrl + "modules/faq.xml");
                key.SetValue("CenterInfoUrl", server.BaseUrl + "modules/info.xml");
            }
            ClientInfo.Instance.Initialize();
        }

        public void Dispose()
        {
            server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(NetworkSettingRegistry.KeyPath, false);
            var licenseDir = Path.GetDirectoryName(LicenseFilePath());
            if (Directory.Exists(licenseDir))
            {
                Directory.Delete(licenseDir, true);
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void RegistrationNumberThatCannotBeDecodedIsRefusedAndNothingIsRegistered()
        {
            var model = new ActivationWizardModel(ActivationMode.Activate, product);
            Assert.True(model.IsNeedObtatoRegNo);

            Assert.False(model.RegistObtatoRegNo("abcd-1234-5678"));
            Assert.False(string.IsNullOrEmpty(model.ErrorMessage));
            Assert.Null(product.GetRegisteredObtatoRegNo());
            Assert.Equal(ActivateStatus.Unregisted, product.GetActivateStatus());

            // Without a registered number the activation request cannot even be made.
            Assert.False(model.Execute());
            Assert.Equal(ActivateStatus.Unregisted, product.GetActivateStatus());
        }

        [Fact]
        public void OnlyUsableStatesStartTheProductAndOnlyActivatedOnesCanBeDeactivated()
        {
            Assert.Equal(ProductStartupStatus.Activated, ActivateStatus.Activated.ToProductStartupStatus());
            Assert.Equal(ProductStartupStatus.Activated, ActivateStatus.Ready.ToProductStartupStatus());
            Assert.Equal(ProductStartupStatus.Trial, ActivateStatus.Trial.ToProductStartupStatus());
            Assert.Equal(ProductStartupStatus.Error, ActivateStatus.Exception.ToProductStartupStatus());
            foreach (var status in new[] { ActivateStatus.Unregisted, ActivateStatus.Unactivated, ActivateStatus.TrialExpire, ActivateStatus.ExpiringSoon, ActivateStatus.Expiring, ActivateStatus.Uninstalled })
            {
                Assert.Equal(ProductStartupStatus.NotActivatedAndNotTrial, status.ToProductStartupStatus());
            }

            Assert.True(ActivateStatus.Activated.CanExecLicenseDeactivate());
            Assert.True(ActivateStatus.Expiring.CanExecLicenseDeactivate());
            Assert.False(ActivateStatus.Unactivated.CanExecLicenseDeactivate());
            Assert.False(ActivateStatus.Trial.CanExecLicenseDeactivate());
            Assert.False(ActivateStatus.Ready.CanExecLicenseDeactivate());
        }

        [Fact]
        public void CenterDownloadNeedsACustomerNumberAndStopsAtAFileOverTheLimit()
        {
            File.WriteAllText(Path.Combine(modules, "faq.xml"), "<Faq><Item>Q</Item></Faq>");
            using (var info = File.Create(Path.Combine(modules, "info.xml")))
            {
                info.SetLength(CenterDownload.MaxFileSize + 1);
            }
            string faqPath = Path.Combine(root, "faq.xml");
            string infoPath = Path.Combine(root, "info.xml");

            // Unregistered, and no number to use instead: nothing is fetched.
            Assert.Equal(CenterDownloadStatus.NoCustomerNumber, Download(false, faqPath, infoPath, null));
            Assert.False(File.Exists(faqPath));

            string fixedNumber = null;
            Assert.Equal(CenterDownloadStatus.FileToLarge, Download(true, faqPath, infoPath, n => fixedNumber = n));
            Assert.Equal("3", fixedNumber);
            Assert.Equal("<Faq><Item>Q</Item></Faq>", File.ReadAllText(faqPath));
            Assert.False(File.Exists(infoPath));
        }

        private CenterDownloadStatus Download(bool refreshCustomerNo, string faqPath, string infoPath, Action<string> customerNumberFixed)
        {
            using (var download = new CenterDownload(product))
            using (var done = new ManualResetEvent(false))
            {
                var status = CenterDownloadStatus.NotExecuted;
                download.DownloadStatusChanged += (s, e) => { status = e.Status; done.Set(); };
                download.CustomerNumberFixed += (s, e) => customerNumberFixed(e.CustomerNumber);
                download.FaqFilePath = faqPath;
                download.InfoFilePath = infoPath;
                download.IsNeedRefreshCustomerNo = refreshCustomerNo;
                download.NonRegisterCustomerNo = "3";
                download.TimeoutSec = 30;
                download.Download();
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
                Assert.Equal(ThreadStatus.THREAD_FINISHED, download.GetStatus(5000));
                return status;
            }
        }

        private string LicenseFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato", "License", productId, "License.xml");
        }

    }
}
