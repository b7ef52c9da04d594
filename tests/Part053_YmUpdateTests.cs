using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.StandInServer;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.YmUpdate;
using Obtato.YmUpdate.Model;
using Obtato.YmUtil;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The updater's module list (part 053, YmUpdate.exe) behind its window, from the stand-in server on loopback.
    /// </summary>
    public class Part053_YmUpdateTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part053_" + Guid.NewGuid().ToString("N"));
        private readonly string category = "Part053Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string modules;
        private readonly StandInServer server;
        private readonly ProductInfo product;

        public Part053_YmUpdateTests()
        {
            modules = Directory.CreateDirectory(Path.Combine(root, "modules")).FullName;
            File.WriteAllBytes(Path.Combine(modules, "m.bin"), new byte[100]);
            string productDir = Directory.CreateDirectory(Path.Combine(root, "product")).FullName;
            string exe = Path.Combine(productDir, "Product.exe");
            File.Copy(typeof(FireworkContext).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(productDir, "ModuleDef.xml"),
                "<ModuleDef ID='" + category + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>" + category + "</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
            product = new ProductInfo(exe);

            // Module 5303 is installed on this machine.
            using (var key = Registry.LocalMachine.CreateSubKey(Gathering.InstalledModulesKey + "\\" + category))
            {
                key.SetValue("Category", category);
                key.SetValue("ModuleID", 5303L, RegistryValueKind.QWord);
                key.SetValue("Name", "installed");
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
            string hidden = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato", "YmUpdate", category);
            if (Directory.Exists(hidden)) Directory.Delete(hidden, true);
            Directory.Delete(root, true);
        }

        [Fact]
        public void ListOffersTheModulesNotInstalledWithTheRequiredOnesCheckedOrOnlyTheVersionUp()
        {
            Serve("<Module Id='5301' Name='required' File='m.bin' Segment='K' Required='1' />" +
                  "<Module Id='5302' Name='optional' File='m.bin' Segment='K' Required='0' />" +
                  "<Module Id='5303' Name='installed' File='m.bin' Segment='K' Required='1' />");
            var list = ShowList();
            Assert.Equal(new long[] { 5301, 5302 }, list.Uninstalled.Select(m => m.module_id));
            Assert.Equal(new long[] { 5301 }, list.Uninstalled.Where(m => m.IsSelected).Select(m => m.module_id));

            Serve("<Module Id='5301' Name='required' File='m.bin' Segment='K' Required='1' />" +
                  "<Module Id='5304' Name='version up' File='m.bin' Segment='M' Required='0' />");
            list = ShowList();
            Assert.Equal(new long[] { 5304 }, list.Uninstalled.Where(m => m.IsSelected).Select(m => m.module_id));
        }

        [Fact]
        public void ModuleTheUserHidesStaysOutOfTheListNextTimeButCanBeShownAgain()
        {
            Serve("<Module Id='5301' Name='required' File='m.bin' Segment='K' Required='1' />" +
                  "<Module Id='5302' Name='optional' File='m.bin' Segment='K' Required='0' />");
            var list = ShowList();
            // The display editor offers only the modules that are not required; OK commits and saves.
            var optional = list.Editable.Single();
            Assert.Equal(5302, optional.Module.module_id);
            optional.IsVisible = false;
            optional.Commit();
            list.SaveHiddenState();

            list = ShowList();
            Assert.Equal(new long[] { 5301 }, list.Uninstalled.Select(m => m.module_id));
            Assert.False(list.Editable.Single().IsVisible);
        }

        private void Serve(string entries)
        {
            File.WriteAllText(Path.Combine(modules, "modules.xml"), "<Modules>" + entries + "</Modules>");
        }

        /// <summary>What the update window is built on after the list is fetched.</summary>
        private UpdateModuleContainer ShowList()
        {
            var context = new FireworkContext(FireworkMode.UserExecute, ClientInfo.Instance, product);
            new UpdateListFireworks().Fire(context);
            Assert.False(context.IsAborted);
            var list = new UpdateModuleContainer(context.ToUpdateModuleCollection(), product, (check, module) => true);
            list.InitializeSelection(context.UserSegment);
            return list;
        }
    }
}
