using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.StandInServer;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.YmUtil;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The update and licence client (part 067) against the stand-in server on loopback: the network
    /// settings point the service entry URLs at it.
    /// </summary>
    public class Part067_NorviTorTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part067_" + Guid.NewGuid().ToString("N"));
        private readonly string category = "Part067Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly StandInServer server;
        private readonly ProductInfo product;

        public Part067_NorviTorTests()
        {
            string modules = Directory.CreateDirectory(Path.Combine(root, "modules")).FullName;
            File.WriteAllBytes(Path.Combine(modules, "installed.bin"), Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray());
            File.WriteAllBytes(Path.Combine(modules, "new.bin"), Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllText(Path.Combine(modules, "modules.xml"),
                "<Modules><Module Id='101' Name='installed' File='installed.bin' Segment='K' Required='1' />" +
                "<Module Id='102' Name='new' File='new.bin' Segment='K' Required='1' />" +
                "<Module Id='103' Name='other product' File='new.bin' Segment='K' ProductID='9999' /></Modules>");

            // The product: an executable with a file version, and its definition beside it.
            string productDir = Directory.CreateDirectory(Path.Combine(root, "product")).FullName;
            string exe = Path.Combine(productDir, "Product.exe");
            File.Copy(typeof(FireworkContext).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(productDir, "ModuleDef.xml"),
                "<ModuleDef ID='" + category + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>" + category + "</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
            product = new ProductInfo(exe);

            // Module 101 is installed on this machine.
            using (var key = Registry.LocalMachine.CreateSubKey(Gathering.InstalledModulesKey + "\\" + category))
            {
                key.SetValue("Category", category);
                key.SetValue("ModuleID", 101L, RegistryValueKind.QWord);
                key.SetValue("Version", "23.0.1");
                key.SetValue("Source", 1, RegistryValueKind.DWord);
            }

            server = new StandInServer(Obtato.Drive.StandInServer.DriveStandInServer.FreePort(), modules);
            server.Start();
            using (var key = Registry.CurrentUser.CreateSubKey(NetworkSettingRegistry.KeyPath))
            {
                key.SetValue("UpdateUrlListService", server.BaseUrl + "UpdateUrlList");
                key.SetValue("AuthUrlListService", server.BaseUrl + "AuthUrlList");
                key.SetValue("ValidateSysDateService", server.BaseUrl + "ValidateSysDate");
            }
            ClientInfo.Instance.Initialize();
        }

        public void Dispose()
        {
            server.Dispose();
            Registry.LocalMachine.DeleteSubKeyTree(Gathering.InstalledModulesKey + "\\" + category, false);
            Registry.CurrentUser.DeleteSubKeyTree(NetworkSettingRegistry.KeyPath, false);
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpdateListFromTheStandInIsComparedWithTheInstalledModules()
        {
            var context = FetchUpdateList();

            Assert.False(context.IsAborted);
            Assert.Equal(new long[] { 101, 102 }, context.UpdateList.Modules.Select(m => m.module_id).OrderBy(id => id));
            var uninstalled = context.ToUpdateModuleCollection().ToUninstallModules().UpdateModules;
            Assert.Equal(new long[] { 102 }, uninstalled.Select(m => m.module_id));
        }

        [Fact]
        public void ModuleDownloadsWithTheListedSizeAndTheServedContent()
        {
            var module = FetchUpdateList().ToUpdateModuleCollection().UpdateModules.Single(m => m.module_id == 102);
            string path = ModuleDownloader.GetDownloadedModulePath(module);
            try
            {
                var done = new ManualResetEvent(false);
                AsyncCompletedEventArgs result = null;
                var downloader = new ModuleDownloader(module);
                downloader.DownloadFileCompleted += (s, e) => { result = e; done.Set(); };
                downloader.DownloadModuleAsync();

                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
                Assert.Null(result.Error);
                Assert.True(ModuleDownloader.IsDownloaded(module));
                Assert.Equal(70000, new FileInfo(path).Length);
                Assert.Equal(StandInServer.Hash(Path.Combine(root, "modules", "new.bin")), StandInServer.Hash(path));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        // The listed module is downloaded, then the next one cannot start: its address is not a URL.
        [Fact]
        public void DownloadsEndWithTheErrorOfAModuleThatCannotStart()
        {
            var modules = FetchUpdateList().ToUpdateModuleCollection().UpdateModules.OrderByDescending(m => m.module_id).ToArray();
            modules[1].url = "installed.bin";
            try
            {
                var done = new ManualResetEvent(false);
                MultiDownloader.Status status = null;
                var downloader = new MultiDownloader(modules);
                downloader.Completed += (s, e) => { status = e; done.Set(); };
                downloader.DownloadAsync();

                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
                Assert.Equal(new long[] { 102 }, status.DownloadedModulesID);
                Assert.IsType<UriFormatException>(status.Error);
            }
            finally
            {
                foreach (var dir in modules.Select(m => Path.GetDirectoryName(ModuleDownloader.GetDownloadedModulePath(m))).Where(Directory.Exists))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void LicenceCheckIsRefusedAndLeavesTheProductUnactivated()
        {
            var context = new FireworkContext(FireworkMode.UserExec, ClientInfo.Instance, product);

            new LicenseCheckFireworks().UpdateLicenseStatus(context);

            Assert.Equal(MessageBoxLevel.Error, context.CheckResult.Level);
            Assert.Contains("2", context.CheckResult.Message);
            Assert.NotEqual(Obtato.IxroTo.BizLogic.Activation.ActivateStatus.Activated, product.GetActivateStatus());
        }

        private FireworkContext FetchUpdateList()
        {
            var context = new FireworkContext(FireworkMode.UserExec, ClientInfo.Instance, product);
            new UpdateListFireworks().Fire(context);
            return context;
        }

    }
}
