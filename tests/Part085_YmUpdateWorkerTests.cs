using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.YmUpdateWorker;
using Xunit;
using WorkerAbort = Obtato.YmUpdateWorker.AbortException;

namespace Obtato.Tests
{
    /// <summary>
    /// The background download worker (part 085, YmUpdateWorker.exe): when it stops before downloading. Its licence
    /// check and download run through message boxes and a named-pipe cancel service, which this machine has not.
    /// </summary>
    public class Part085_YmUpdateWorkerTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "Part085_" + Guid.NewGuid().ToString("N"));
        private readonly string exe;

        public Part085_YmUpdateWorkerTests()
        {
            Directory.CreateDirectory(root);
            exe = Path.Combine(root, "Product.exe");
            File.Copy(typeof(FireworkContext).Assembly.Location, exe);
            File.WriteAllText(Path.Combine(root, "ModuleDef.xml"),
                "<ModuleDef ID='Part085Test" + Guid.NewGuid().ToString("N").Substring(0, 8) + "' Product='Kaikei' MajorVersion='23'>" +
                "<Gathering>Part085</Gathering><Grade ID='Standard' ProductID='1001' /></ModuleDef>");
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(NetworkSettingRegistry.KeyPath, false);
            ClientInfo.Instance.Initialize();
            Directory.Delete(root, true);
        }

        [Fact]
        public void WorkerStartsOnlyForOneProductFileAndStopsQuietlyWhenSetOffline()
        {
            Assert.Throws<WorkerAbort>(() => new AppFireworks(new string[0]));
            Assert.Throws<WorkerAbort>(() => new AppFireworks(new[] { exe, exe }));
            Assert.Throws<WorkerAbort>(() => new AppFireworks(new[] { Path.Combine(root, "none.exe") }));

            using (var key = Registry.CurrentUser.CreateSubKey(NetworkSettingRegistry.KeyPath))
            {
                key.SetValue("IsOnline", 0, RegistryValueKind.DWord);
            }
            using (var works = new AppFireworks(new[] { exe }))
            {
                Assert.Equal(exe, works.Product.ModulePath);
                Assert.Throws<WorkerAbort>(() => works.Fire());
            }
        }

        [Fact]
        public void WorkerDoesNotDownloadWhileTheUpdaterChecksOrAnotherDownloadRuns()
        {
            var product = new ProductInfo(exe);
            var context = new FireworkContext(FireworkMode.Normal, ClientInfo.Instance, product);
            var modules = new ProductModuleCollection(product, Segment.K);

            WhileHeld("YmUpdateWorking", () =>
                Assert.Throws<WorkerAbort>(() => new BackgroundDownloader().AsyncExecute(context, modules)));

            WhileHeld("YmDownloadWorking", () =>
                Assert.Throws<InvalidOperationException>(() => new BackgroundDownloader().AsyncExecute(context, modules)));
        }

        /// <summary>Runs the action while another thread (another process on Windows) holds the named lock.</summary>
        private static void WhileHeld(string name, Action action)
        {
            using (var held = new ManualResetEvent(false))
            using (var release = new ManualResetEvent(false))
            {
                var other = new Thread(() =>
                {
                    using (var mutex = new NamedGlobalMutex(name))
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
                    action();
                }
                finally
                {
                    release.Set();
                    other.Join();
                }
            }
        }
    }
}
