using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.CSharp;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.Plugin.Loader;
using Xunit;

namespace Obtato.Tests
{
    // Part 020's NenchoFacade as Loader.LoadAsync composes and starts it in the payroll program. The
    // payroll program is a domain of its own with its own config file (the KyuyoService endpoint,
    // netTcpBinding on a free loopback port, as in Part024's tests). The year-end module's folder
    // <root>\Nencho holds 024's exports and, for the year-end program 055, a small program of its
    // file name that writes down its arguments. Under Mono the loader can't run its own composition:
    // Loader.Initialize needs an X display for its Windows Forms context, and MEF reflects every
    // member of the loader's assembly, whose dialogs and NenchoFacade.SetParentWindow take WPF types.
    // So the test fills the facade's three [Import] fields from the loader's other catalogs
    // (DataContract, MainUnit.BizService and the module's folder) as MEF would, and a plain
    // synchronization context stands in for the Windows Forms one, as in Part024's tests.
    // AllowSetForegroundWindow (user32) is not there after the year-end program has started.
    public class Part020_PluginLoaderTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part020_" + Guid.NewGuid().ToString("N"));
        private readonly int port;
        private readonly PayrollProgram payroll;

        public Part020_PluginLoaderTests()
        {
            string module = Path.Combine(folder, "Nencho");
            Directory.CreateDirectory(module);
            File.Copy(typeof(Nencho.Obtato.Kyuyo.BizService.KyuyoService).Assembly.Location, Path.Combine(module, "Nencho.Obtato.Kyuyo.BizService.dll"));
            using (var compiler = new CSharpCodeProvider())
            {
                var options = new CompilerParameters(new string[0], Path.Combine(module, "Obtato.Kyuyo.Nencho.exe")) { GenerateExecutable = true };
                var compiled = compiler.CompileAssemblyFromSource(options, "public static class P { public static void Main(string[] args) {" +
                    " System.IO.File.WriteAllText(@\"" + Started + "\", string.Join(\" \", args)); } }");
                Assert.Empty(compiled.Errors);
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string config = Path.Combine(folder, "Payroll.exe.config");
            File.WriteAllText(config,
                "<configuration><system.serviceModel><behaviors><serviceBehaviors><behavior name=\"\" /></serviceBehaviors></behaviors>" +
                "<services><service name=\"Nencho.Obtato.Kyuyo.BizService.KyuyoService\">" +
                "<endpoint address=\"net.tcp://127.0.0.1:" + port + "/Obtato/Kyuyo/KyuyoService\" binding=\"netTcpBinding\" contract=\"Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService\" />" +
                "</service></services></system.serviceModel></configuration>");

            AppDomain payrollDomain = AppDomain.CreateDomain("Part020Payroll", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            payroll = (PayrollProgram)payrollDomain.CreateInstanceAndUnwrap(typeof(PayrollProgram).Assembly.FullName, typeof(PayrollProgram).FullName);
        }

        // The payroll domain is not unloaded: under Mono, WCF used again after a domain that served
        // it was unloaded crashes the process. It ends with the test process.
        public void Dispose()
        {
            payroll.EndHosting();
            Directory.Delete(folder, true);
        }

        private string Started
        {
            get { return Path.Combine(folder, "started.txt"); }
        }

        private string WaitForYearEndProgram()
        {
            for (int i = 0; i < 300 && !File.Exists(Started); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            return File.Exists(Started) ? File.ReadAllText(Started) : null;
        }

        private bool IsServiceHostListening()
        {
            using (var client = new TcpClient())
            {
                try
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>The payroll program's side: the module the loader picks and the facade it loads.</summary>
        public sealed class PayrollProgram : MarshalByRefObject
        {
            private NenchoFacade facade;
            private IKyuyoHostController host;

            public void Load(string moduleRoot)
            {
                var module = new NenchoModule(moduleRoot);
                var catalog = new AggregateCatalog(new AssemblyCatalog(typeof(CommonMasterContainerData).Assembly),
                    new AssemblyCatalog(typeof(IKyuyoHostController).Assembly), new DirectoryCatalog(module.GetDirectoryPath()));
                var container = new CompositionContainer(catalog);
                facade = new NenchoFacade();
                host = container.GetExportedValue<IKyuyoHostController>();
                Import("_kyuyoHostController", host);
                Import("_nenchoServiceChanelController", container.GetExportedValue<INenchoChannelController>());
                Import("_kyuyoWPFPrintService", container.GetExportedValue<IKyuyoWPFPrintService>());
                facade.SetMyNenchoModule(module);
            }

            private void Import(string field, object export)
            {
                typeof(NenchoFacade).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(facade, export);
            }

            public bool StartKyuyoService(int year)
            {
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                return facade.StartKyuyoService(year) && facade.IsHostOpenning();
            }

            public void StartNenchoProcess()
            {
                try
                {
                    facade.StartNenchoProcess();
                }
                catch (TypeLoadException)
                {
                    // user32's AllowSetForegroundWindow (not found under Mono), called once the process has started.
                }
            }

            public bool NendoCheck(short action, long year)
            {
                return facade.NendoCheck(action, 0, year);
            }

            public void EndHosting()
            {
                if (host != null)
                {
                    host.EndHosting();
                }
            }
        }

        [Fact]
        public void TheLoadedFacadeOpensTheServiceHostAndStartsTheYearEndProgramWithItsParent()
        {
            payroll.Load(folder);

            Assert.True(payroll.StartKyuyoService(2023));
            Assert.True(IsServiceHostListening());
            payroll.StartNenchoProcess();
            Assert.Equal("/ppid=" + Process.GetCurrentProcess().Id, WaitForYearEndProgram());
        }

        [Fact]
        public void AYearTheModuleCannotHandleGivesTheYearWarning()
        {
            payroll.Load(folder);

            // The module's own year and a retirement before it pass without a warning; any other year
            // asks through NenchoNendoWarningDialog, which under Mono stops where WPF is needed.
            Assert.True(payroll.NendoCheck(1, 2023));
            Assert.True(payroll.NendoCheck(2, 2022));
            Exception warning = Assert.ThrowsAny<Exception>(() => payroll.NendoCheck(1, 2024));
            Assert.Contains("PresentationFramework", warning.ToString());
            Exception retirement = Assert.ThrowsAny<Exception>(() => payroll.NendoCheck(2, 2023));
            Assert.Contains("PresentationFramework", retirement.ToString());
        }
    }
}
