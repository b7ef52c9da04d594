using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using Microsoft.Practices.Composite.Modularity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Main;
using Obtato.Kaikei.Shotoku.Main.Service;
using Xunit;

namespace Obtato.Tests
{
    // The income-tax shell (part 034) as the process host 079 starts it: its App hosts the shell
    // service that the plug-in side (028) calls and the my-number service that the e-Tax plug-in
    // (009) calls, and its bootstrapper loads the modules listed in ModuleCatalog.xml beside it.
    // The App hosts both on named pipes, which Mono's WCF has no transport for, so here they are
    // hosted on loopback TCP and HTTP. The shell window, and so the service's work once the shell
    // has booted, is WPF: the shell service is called as the host's first calls find it, while the
    // bootstrapper is still building the shell.
    public class Part034_ShellTests : IDisposable
    {
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public void Dispose()
        {
            foreach (var host in hosts)
            {
                host.Abort();
            }
            KojinBangoCacher.Instatnce.Clear();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Hosts the service object as App does (one instance, its contract named by type name).
        private string Host(object service, Type contract, System.ServiceModel.Channels.Binding binding, string scheme, string name)
        {
            var address = scheme + "://127.0.0.1:" + FreePort() + "/Obtato.Kaikei.Shotoku.Main";
            var host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(contract.ToString(), binding, name);
            host.Open();
            hosts.Add(host);
            return address + "/" + name;
        }

        private class Callback : IShellServiceCallback
        {
            public void OnClosed() { }
            public void OnShow(IntPtr hwnd) { }
            public void OnNotifyGenkaShokyakuListScreen() { }
        }

        [Fact]
        public void WhileTheShellBootsTheServiceReportsBootingAndLetsTheHostClose()
        {
            var binding = new NetTcpBinding(SecurityMode.None);
            var address = Host(new ShellService(), typeof(IShellService), binding, "net.tcp", "ShellService");
            var factory = new DuplexChannelFactory<IShellService>(new InstanceContext(new Callback()), binding, new EndpointAddress(address));
            try
            {
                var shell = factory.CreateChannel();
                shell.SetParent(IntPtr.Zero);
                Assert.Equal(ShellState.Booting, shell.GetState());
                Assert.False(shell.IsPreLoadCompleted());
                Assert.False(shell.IsReloading());
                // Nothing can hold unsaved input before the shell exists.
                Assert.True(shell.CanClose(false));
                shell.Reload();
                Assert.Equal(ShellState.Booting, shell.GetState());
                shell.ForceClose();
            }
            finally
            {
                factory.Abort();
            }
        }

        [Fact]
        public void TheMyNumberServiceHandsOutTheCachedNumbers()
        {
            var cache = KojinBangoCacher.Instatnce;
            cache.Clear();
            cache.Haigusha = "123456789018";
            cache.FuyoShinzoku.AddRange(new[] { "234567890123", "345678901231" });
            cache.JigyoSenjusha.Add("456789012347");

            var binding = new BasicHttpBinding();
            var address = Host(new MyNumberService(), typeof(IMyNumberService), binding, "http", "MyNumberService");
            var factory = new ChannelFactory<IMyNumberService>(binding, new EndpointAddress(address));
            try
            {
                var set = factory.CreateChannel().GetMyNumberSet();
                Assert.Equal("123456789018", set.Haigusha);
                Assert.Equal(new[] { "234567890123", "345678901231" }, set.FuyoShinzoku);
                Assert.Equal(new[] { "456789012347" }, set.JigyoSenjusha);
            }
            finally
            {
                factory.Abort();
            }

            // In the shell's own process the lists handed out are copies of the cache's.
            var local = new MyNumberService().GetMyNumberSet();
            local.FuyoShinzoku.Clear();
            Assert.Equal(2, cache.FuyoShinzoku.Count);
        }

        [Fact]
        public void TheShippedCatalogListsModulesWhoseAssembliesAndClassesAreBesideTheShell()
        {
            var catalog = new XmlModuleCatalog();
            catalog.Initialize();

            var settei = catalog.Modules.Single(m => m.ModuleName == "SetteiModule");
            Assert.Equal(InitializationMode.WhenAvailable, settei.InitializationMode);
            Assert.Empty(settei.DependsOn);
            foreach (var module in catalog.Modules)
            {
                var file = new Uri(module.Ref).LocalPath;
                Assert.True(File.Exists(file), module.ModuleName + ": " + file);
                var type = Assembly.LoadFrom(file).GetType(module.ModuleType.Split(',')[0].Trim(), true);
                Assert.True(typeof(IModule).IsAssignableFrom(type), module.ModuleType);
            }
        }
    }
}
