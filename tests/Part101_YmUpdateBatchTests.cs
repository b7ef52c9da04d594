using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.StandInServer;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.YmUpdate.ProcessInterface;
using Obtato.YmUpdateBatch;
using Obtato.YmUtil;
using Xunit;
using BatchAbort = Obtato.YmUpdateBatch.AbortException;

namespace Obtato.Tests
{
    /// <summary>
    /// The update batch (part 101, YmUpdateBatch.exe) as the updater (053) starts it, against the stand-in server on
    /// loopback. Its window and the exits it makes through Application.Shutdown are WPF and stay out; the start-up,
    /// the install phase and the results they end in run here.
    /// </summary>
    public class Part101_YmUpdateBatchTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part101_" + Guid.NewGuid().ToString("N"));
        private readonly string category = "Part101Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly StandInServer server;
        private readonly ProductInfo product;

        public Part101_YmUpdateBatchTests()
        {
            // The modules are a small setup program that ends at once.
            string modules = Directory.CreateDirectory(Path.Combine(root, "modules")).FullName;
            var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(modules, "setup.exe") },
                "class Setup { static int Main() { return 0; } }");
            Assert.Empty(compiled.Errors);
            File.WriteAllText(Path.Combine(modules, "modules.xml"),
                "<Modules><Module Id='10101' Name='update' File='setup.exe' Segment='K' Required='1' />" +
                "<Module Id='10102' Name='unregistered' File='setup.exe' Segment='K' Required='1' /></Modules>");

            string productDir = Directory.CreateDirectory(Path.Combine(root, "product")).FullName;
            string exe = Path.Combine(productDir, "Product.exe");
            File.Copy(typeof(FireworkContext).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(productDir, "ModuleDef.xml"),
                "<ModuleDef ID='" + category + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>" + category + "</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
            product = new ProductInfo(exe);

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
            foreach (var id in new[] { 10101, 10102 })
            {
                Registry.LocalMachine.DeleteSubKeyTree(Gathering.InstalledModulesKey + "\\" + category + id, false);
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato", "Archive", "Module" + id.ToString("D10"));
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Registry.CurrentUser.DeleteSubKeyTree(NetworkSettingRegistry.KeyPath, false);
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpdaterHandsTheChosenModulesToTheBatchThroughItsContextFile()
        {
            string path;
            using (var run = StartBatch(out path))
            {
                Assert.Equal(new long[] { 10101, 10102 }, run.Context.UpdateModules.Select(m => m.module_id).OrderBy(id => id));
                Assert.Equal(category, run.Context.Product.ModuleDefInfo.ID);
                Assert.Equal(FireworkMode.UserExec, run.Context.Mode);
                Assert.Equal(0, run.AccountNo);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void StartWithoutAReadableContextOrWhileTheProductsBatchRunsEndsWithItsExitCode()
        {
            Assert.Equal(BatchExitCode.IllegalStartup, Assert.Throws<BatchAbort>(() => new AppFireworks(new string[0])).ExitCode);
            Assert.Equal(BatchExitCode.IllegalStartup, Assert.Throws<BatchAbort>(() => new AppFireworks(new[] { Path.Combine(root, "none.xml") })).ExitCode);

            using (var held = new ManualResetEvent(false))
            using (var release = new ManualResetEvent(false))
            {
                var other = new Thread(() =>
                {
                    using (var mutex = new ProductMutex("YmUpdateBatch", product))
                    {
                        mutex.Lock();
                        held.Set();
                        release.WaitOne();
                    }
                });
                other.Start();
                held.WaitOne();
                try
                {
                    string path;
                    var e = Assert.Throws<BatchAbort>(() => StartBatch(out path).Dispose());
                    Assert.Equal(BatchExitCode.RepeatedRun, e.ExitCode);
                }
                finally
                {
                    release.Set();
                    other.Join();
                }
            }
        }

        [Fact]
        public void InstallPhaseRunsTheDownloadedSetupMarksTheModuleAsOnlineUpdateAndReportsIt()
        {
            string path;
            using (var run = StartBatch(out path))
            {
                var module = Download(run, 10101);
                RegisterAsSetupDoes(10101);

                var result = new InstallPhase(run).Run(new[] { new UpdateInstaller(run.Context, module, ModuleDownloader.GetDownloadedModulePath(module)) });

                // Neither cancelled nor failed: the batch exits with Updated.
                Assert.False(result.Cancelled);
                Assert.Null(result.Error);
                using (var key = Registry.LocalMachine.OpenSubKey(Gathering.InstalledModulesKey + "\\" + category + 10101))
                {
                    Assert.Equal("K", key.GetValue("Segment"));
                    Assert.Equal(1, key.GetValue("Required"));
                    Assert.Equal(Obtato.IxroTo.BizLogic.OnlineUpdate.UpdateSource.OnlineUpdate, key.GetValue("Source"));
                }
                lock (server.ReceivedNotices)
                {
                    Assert.Contains("COUIF04020:10101", server.ReceivedNotices);
                }
            }
        }

        [Fact]
        public void SetupThatLeavesItsModuleUnregisteredFailsTheInstallButAnUnreachableServerDoesNot()
        {
            string path;
            using (var run = StartBatch(out path))
            {
                var unregistered = Download(run, 10102);
                var failed = new InstallPhase(run).Run(new[] { new UpdateInstaller(run.Context, unregistered, ModuleDownloader.GetDownloadedModulePath(unregistered)) });
                // Cancelled: the batch exits with UpdateFailed.
                Assert.True(failed.Cancelled);

                var module = Download(run, 10101);
                RegisterAsSetupDoes(10101);
                server.Dispose();
                var done = new InstallPhase(run).Run(new[] { new UpdateInstaller(run.Context, module, ModuleDownloader.GetDownloadedModulePath(module)) });
                Assert.False(done.Cancelled);
                Assert.Null(done.Error);
            }
        }

        /// <summary>
        /// What the updater does when the user starts the update: the list from the server, the modules not yet
        /// installed, the context file; then the batch starts on it.
        /// </summary>
        private BatchRun StartBatch(out string path)
        {
            var context = new FireworkContext(FireworkMode.UserExec, ClientInfo.Instance, product);
            new UpdateListFireworks().Fire(context);
            Assert.False(context.IsAborted);
            using (var batchContext = UpdateBatchContext.Create(context))
            {
                batchContext.UpdateModules = context.ToUpdateModuleCollection().ToUninstallModules().UpdateModules;
                var service = new XmlFileService(batchContext);
                service.Start();
                path = service.FilePath;
                return new BatchRun(new[] { path });
            }
        }

        private static UpdateModuleInfo Download(BatchRun run, long id)
        {
            var module = run.Context.UpdateModules.Single(m => m.module_id == id);
            var done = new ManualResetEvent(false);
            AsyncCompletedEventArgs result = null;
            var downloader = new ModuleDownloader(module);
            downloader.DownloadFileCompleted += (s, e) => { result = e; done.Set(); };
            downloader.DownloadModuleAsync();
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
            Assert.Null(result.Error);
            return module;
        }

        private void RegisterAsSetupDoes(long id)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(Gathering.InstalledModulesKey + "\\" + category + id))
            {
                key.SetValue("Category", category);
                key.SetValue("ModuleID", id, RegistryValueKind.QWord);
                key.SetValue("Name", "update");
                key.SetValue("Version", "23.0.1");
            }
        }


        /// <summary>The batch's start, with its update context in view.</summary>
        private class BatchRun : AppFireworks
        {
            public BatchRun(string[] args) : base(args) { }

            public new UpdateBatchContext Context { get { return base.Context; } }
        }

        /// <summary>
        /// The install phase as InstallFireworks.Fire starts it. The test stands in for the window's thread: the
        /// worker posts its result there, and the result is taken instead of being handed to the WPF exit.
        /// </summary>
        private class InstallPhase : InstallFireworks
        {
            public InstallPhase(BatchRun run) : base(new UpdateProgressViewModel(run, run.Context)) { }

            public RunWorkerCompletedEventArgs Run(IEnumerable<UpdateInstaller> installers)
            {
                var window = new WindowThread();
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(window);
                try
                {
                    Installers = installers;
                    InstallWorker.RunWorkerAsync(installers);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
                Assert.True(window.Completed.Task.Wait(TimeSpan.FromSeconds(60)));
                return window.Completed.Task.Result;
            }
        }

        private class WindowThread : SynchronizationContext
        {
            public readonly TaskCompletionSource<RunWorkerCompletedEventArgs> Completed = new TaskCompletionSource<RunWorkerCompletedEventArgs>();

            public override void Post(SendOrPostCallback d, object state)
            {
                var result = state as RunWorkerCompletedEventArgs;
                if (result != null) Completed.TrySetResult(result);
            }
        }
    }
}
