using System;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.Plugin.Loader;

namespace Obtato.Tests
{
    /// <summary>
    /// The example host programs (examples/), which the tests build into folders laid out as their
    /// hosts expect: the tests' output is tests/bin/&lt;configuration&gt;/net48, an example's
    /// examples/&lt;name&gt;/bin/&lt;configuration&gt;/net48.
    /// </summary>
    internal static class ExamplePrograms
    {
        internal static string Folder(string name)
        {
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "examples", name, "bin", output.Parent.Name, output.Name);
        }
    }

    /// <summary>
    /// The payroll program with year-end adjustment loaded from the payroll example's folder: a domain
    /// of its own with its own config file (KyuyoService on netTcpBinding at a free loopback port:
    /// Mono's WCF opens a netNamedPipeBinding host but builds no client channel for it). Under Mono
    /// 020's Loader stops at its MEF composition (its assembly's dialogs and
    /// NenchoFacade.SetParentWindow take WPF types) and Loader.Initialize needs an X display, so the
    /// facade's three [Import] fields are filled from the loader's other catalogs (DataContract,
    /// MainUnit.BizService and, of the module's folder Nencho, whose year-end program assemblies are
    /// WPF too, 024's assembly) as MEF would, and a plain synchronization context stands in for the
    /// Windows Forms one.
    /// </summary>
    public sealed class PayrollProgram : MarshalByRefObject
    {
        private NenchoFacade facade;
        private IKyuyoHostController host;
        private IKyuyoWPFPrintService print;

        /// <summary>Starts the payroll program with the module of the example's folder; returns the service's address.</summary>
        internal static PayrollProgram Start(string folder, out string address)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            address = "net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/Obtato/Kyuyo/KyuyoService";
            listener.Stop();
            // Mono's WCF wants the unnamed service behavior declared when a service is configured.
            string config = Path.Combine(folder, "Payroll.exe.config");
            File.WriteAllText(config,
                "<configuration><system.serviceModel><behaviors><serviceBehaviors><behavior name=\"\" /></serviceBehaviors></behaviors>" +
                "<services><service name=\"Nencho.Obtato.Kyuyo.BizService.KyuyoService\">" +
                "<endpoint address=\"" + address + "\" binding=\"netTcpBinding\" contract=\"Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService\" />" +
                "</service></services></system.serviceModel></configuration>");
            AppDomain domain = AppDomain.CreateDomain("Payroll", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            var payroll = (PayrollProgram)domain.CreateInstanceAndUnwrap(typeof(PayrollProgram).Assembly.FullName, typeof(PayrollProgram).FullName);
            payroll.Load(ExamplePrograms.Folder("PayrollProgram"));
            return payroll;
        }

        private void Load(string moduleRoot)
        {
            var module = new NenchoModule(moduleRoot);
            var catalog = new AggregateCatalog(new AssemblyCatalog(typeof(CommonMasterContainerData).Assembly),
                new AssemblyCatalog(typeof(IKyuyoHostController).Assembly),
                new AssemblyCatalog(module.GetDirectoryPath() + @"\Nencho.Obtato.Kyuyo.BizService.dll"));
            var container = new CompositionContainer(catalog);
            facade = new NenchoFacade();
            host = container.GetExportedValue<IKyuyoHostController>();
            print = container.GetExportedValue<IKyuyoWPFPrintService>();
            Import("_kyuyoHostController", host);
            Import("_nenchoServiceChanelController", container.GetExportedValue<INenchoChannelController>());
            Import("_kyuyoWPFPrintService", print);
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

        public bool IsEstablished()
        {
            return host.IsEstablished();
        }

        /// <summary>Starts the year-end program; returns the file and arguments it was started with.</summary>
        public string StartNenchoProcess()
        {
            try
            {
                facade.StartNenchoProcess();
            }
            catch (TypeLoadException)
            {
                // user32's AllowSetForegroundWindow (not found under Mono), called once the process has started.
            }
            var process = (Process)typeof(NenchoFacade).GetField("_nenchoProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(facade);
            return process.StartInfo.FileName + " " + process.StartInfo.Arguments;
        }

        public bool NendoCheck(short action, long year)
        {
            return facade.NendoCheck(action, 0, year);
        }

        public void EntryLog_PrintMynumber(string formName)
        {
            print.EntryLog_PrintMynumber(formName);
        }

        public void EndHosting()
        {
            host.EndHosting();
        }
    }
}
