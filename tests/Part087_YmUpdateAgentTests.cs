using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.Win32;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.StandInServer;
using Obtato.NorviTor.UpdateFireworks;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The update agent (part 087), its notification run without the WPF application around it, against the
    /// update stand-in on loopback. The run waits 30 s before it starts, as the agent does after logon.
    /// </summary>
    public class Part087_YmUpdateAgentTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part087_" + Guid.NewGuid().ToString("N"));
        private readonly string productId = "Part087Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string commonStatus = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato", "YmUpdate", "CommonUpdateStatus.xml");
        private readonly byte[] savedCommonStatus;
        private readonly bool savedUseProxyFile = WCFClientFactory.UseProxyFile;
        private readonly bool savedUseTimeout = WCFClientFactory.IsUseNetworkSettingTimeout;
        private readonly StandInServer server;
        private readonly ProductInfo product;

        public Part087_YmUpdateAgentTests()
        {
            // The server lists one urgent module (required 2) for the trial segment it gives every user.
            string modules = Directory.CreateDirectory(Path.Combine(root, "modules")).FullName;
            File.WriteAllBytes(Path.Combine(modules, "urgent.bin"), new byte[100]);
            File.WriteAllText(Path.Combine(modules, "modules.xml"),
                "<Modules><Module Id='201' Name='urgent' File='urgent.bin' Segment='Y' Required='2' /></Modules>");

            string productDir = Directory.CreateDirectory(Path.Combine(root, "product")).FullName;
            string exe = Path.Combine(productDir, "Product.exe");
            File.Copy(typeof(FireworkContext).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(productDir, "ModuleDef.xml"),
                "<ModuleDef ID='" + productId + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>" + productId + "</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
            product = new ProductInfo(exe);

            // The product's own module, as setup registers it.
            using (var key = Registry.LocalMachine.CreateSubKey(InstalledModule.RegistryKeyPath + "\\" + productId))
            {
                key.SetValue("Category", productId);
                key.SetValue("Name", "Part087 product");
                key.SetValue("ModuleID", 200L, RegistryValueKind.QWord);
                key.SetValue("Version", "23.0.1");
                key.SetValue("ExePath", exe);
            }

            server = new StandInServer(Obtato.Drive.StandInServer.DriveStandInServer.FreePort(), modules);
            server.Start();
            using (var key = Registry.CurrentUser.CreateSubKey(NetworkSettingRegistry.KeyPath))
            {
                key.SetValue("UpdateUrlListService", server.BaseUrl + "UpdateUrlList");
                key.SetValue("AuthUrlListService", server.BaseUrl + "AuthUrlList");
                key.SetValue("ValidateSysDateService", server.BaseUrl + "ValidateSysDate");
                // Mono keeps a key that an earlier test deleted and this one created again only in memory,
                // where the agent's 30 s wait loses it; written out, it stays.
                key.Flush();
            }

            // The agent keeps quiet for a day after it has run; start from no earlier run.
            if (File.Exists(commonStatus))
            {
                savedCommonStatus = File.ReadAllBytes(commonStatus);
                File.Delete(commonStatus);
            }
        }

        public void Dispose()
        {
            server.Dispose();
            WCFClientFactory.UseProxyFile = savedUseProxyFile;
            WCFClientFactory.IsUseNetworkSettingTimeout = savedUseTimeout;
            if (savedCommonStatus != null)
            {
                File.WriteAllBytes(commonStatus, savedCommonStatus);
            }
            else
            {
                File.Delete(commonStatus);
            }
            string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato");
            foreach (var dir in new[] { Path.Combine(appData, "YmUpdate", productId), Path.Combine(appData, "License", productId) })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            Registry.LocalMachine.DeleteSubKeyTree(InstalledModule.RegistryKeyPath + "\\" + productId, false);
            Registry.CurrentUser.DeleteSubKeyTree(NetworkSettingRegistry.KeyPath, false);
            Directory.Delete(root, true);
        }

        [Fact]
        public void AgentRecordsTheUrgentUpdateThatTheProductIsToldOfAtItsNextStart()
        {
            Type type = Assembly.Load("YmUpdateAgent").GetType("Obtato.YmUpdateAgent.AppFireworks", true);
            using (var works = (IDisposable)Activator.CreateInstance(type))
            {
                type.GetMethod("Fire").Invoke(works, new object[] { new string[0] });
            }

            // What the activation module reads when the product starts next.
            Assert.True(new FireworkContext(FireworkMode.Self, ClientInfo.Instance, product).IsUrgencyUpdate);
            // The run is recorded, so the next logon does not ask the server again for a day.
            Assert.True(new SharedFireworkContext().IsConnectionRestraintForUpdateNotification());
        }

    }
}
