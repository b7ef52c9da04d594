using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Obtato.Kaikei.Plugin;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;
using Xunit;

namespace Obtato.Tests
{
    // Plug-in parts this test assembly exports when a module catalog lists it.
    [Export(typeof(ILoader))]
    public class Part095_Loader : ILoader
    {
        public static readonly List<string> Calls = new List<string>();
        public void OnLoad(IntPtr hwndMainWnd) { Calls.Add("OnLoad:" + hwndMainWnd); }
        public void PreLoad() { Calls.Add("PreLoad"); }
        public void OnUnload() { Calls.Add("OnUnload"); }
    }

    [Export(typeof(IEtaxOutput))]
    [ExportMetadata("Type", typeof(Part095_GoodEtax))]
    public class Part095_GoodEtax : IEtaxOutput
    {
        public static string Written;
        public string ErrorLogPath { set; get; }
        public void EtaxOutput(string dstPath) { Written = dstPath + "|" + ErrorLogPath; }
    }

    [Export(typeof(IEtaxOutput))]
    [ExportMetadata("Type", typeof(Part095_FailingEtax))]
    public class Part095_FailingEtax : IEtaxOutput
    {
        public class Failed : EtaxOutputException { }
        public string ErrorLogPath { set; get; }
        public void EtaxOutput(string dstPath) { throw new Failed(); }
    }

    // A newer e-Tax module whose asynchronous output completes at once.
    public class Part095_AsyncEtax : IEtaxOutput2
    {
        public string ErrorLogPath { set; get; }
        public void EtaxOutput(string dstPath) { }
        public void EtaxOutputAsync(string dstPath) { EtaxOutputCompleted(this, new AsyncCompletedEventArgs(null, false, null)); }
        public event AsyncCompletedEventHandler EtaxOutputCompleted;
    }

    // A frame window that closes at once when forced to.
    public class Part095_Window : IFrameWindow2, IFrameWindowFactory
    {
        public IFrameWindow Create(IntPtr hwndOwner) { return new Part095_Window(); }
        public void Show() { }
        public void Activate() { }
        public bool CanClose(bool supressQuery) { return true; }
        public void ForceClose() { }
        public bool IsWindow { get { return true; } }
        public event EventHandler Closed;
        public void ForceCloseAsync() { Closed(this, EventArgs.Empty); ForceCloseCompleted?.Invoke(this, new AsyncCompletedEventArgs(null, false, null)); }
        public event AsyncCompletedEventHandler ForceCloseCompleted;
        public void SetShellEnabled(bool isEnabled) { }
    }

    public class Part095_PluginTests
    {
        const string Catalog =
            "<Module><Plugins>" +
            "<Assembly name='No.Such.Plugin'/>" +
            "<Assembly name='Obtato.Tests'><Type name='Obtato.Tests.Part095_GoodEtax'/></Assembly>" +
            "<Assembly name='Obtato.Tests, Version=0.0.0.0'><Type name='Obtato.Tests.Part095_FailingEtax'/></Assembly>" +
            "</Plugins></Module>";

        static ModulePluginLoader NewLoader()
        {
            Part095_Loader.Calls.Clear();
            return new ModulePluginLoader(new StringReader(Catalog), 2024, AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void LoaderDispatcherForwardsLoadPreloadAndUnloadToTheModulesLoaderOnce()
        {
            using (var loader = NewLoader())
            {
                var dispatcher = (LoaderDispatcher)loader.LoaderDispatcher;
                var completed = new List<string>();
                dispatcher.OnUnloadCompleted += completed.Add;

                dispatcher.OnLoad(new IntPtr(42));
                dispatcher.PreLoad();
                dispatcher.OnUnload();
                dispatcher.OnUnload();

                // The missing assembly is skipped; the listed one is loaded once despite two entries.
                Assert.Equal(new[] { "OnLoad:42", "PreLoad", "OnUnload" }, Part095_Loader.Calls);
                Assert.Equal(new[] { AppDomain.CurrentDomain.FriendlyName }, completed);
            }
        }

        [Fact]
        public void ModuleHeldByAnotherProcessRefusesTheLockAndSkipsPreload()
        {
            var other = AppDomain.CreateDomain("Part095Other", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                var otherDispatcher = (IShotokuMutexManagerAccessorPlugin)other.CreateInstanceAndUnwrap(
                    typeof(LoaderDispatcher).Assembly.FullName, typeof(LoaderDispatcher).FullName);
                using (var loader = NewLoader())
                {
                    var dispatcher = (LoaderDispatcher)loader.LoaderDispatcher;
                    bool already;
                    Assert.True(otherDispatcher.LockShotokuModule(out already));
                    Assert.False(already);

                    Assert.False(dispatcher.LockShotokuModule(out already));
                    dispatcher.PreLoad();
                    Assert.Empty(Part095_Loader.Calls);

                    otherDispatcher.UnlockShotokuModule();
                    dispatcher.PreLoad();
                    Assert.Equal(new[] { "PreLoad" }, Part095_Loader.Calls);
                    Assert.True(dispatcher.LockShotokuModule(out already));
                    Assert.True(dispatcher.LockShotokuModule(out already));
                    Assert.True(already);
                    dispatcher.UnlockShotokuModule();
                }
            }
            finally
            {
                AppDomain.Unload(other);
            }
        }

        [Fact]
        public void EtaxOutputRunsOnlyTheSelectedPluginAndReportsItsFailure()
        {
            using (var loader = NewLoader())
            {
                loader.SetEtaxErrorLogFile("err.log");
                Func<string, EtaxOutputProxy> select = type => loader
                    .SelectEtaxOutputPlugins("/Module/Plugins/Assembly[Type/@name='" + type + "']")
                    .Cast<EtaxOutputProxy>().Single();
                var results = new List<bool>();

                var good = select("Obtato.Tests.Part095_GoodEtax");
                good.EtaxOutputCompleted += results.Add;
                Part095_GoodEtax.Written = null;
                Assert.True(good.EtaxOutput("out.xtx"));
                Assert.Equal("out.xtx|err.log", Part095_GoodEtax.Written);

                var bad = select("Obtato.Tests.Part095_FailingEtax");
                bad.EtaxOutputCompleted += results.Add;
                Assert.False(bad.EtaxOutput("out.xtx"));

                Assert.Equal(new[] { true, false }, results);
                // The proxy took the module lock itself, so it released it again.
                bool already;
                var dispatcher = (LoaderDispatcher)loader.LoaderDispatcher;
                Assert.True(dispatcher.LockShotokuModule(out already));
                Assert.False(already);
                dispatcher.UnlockShotokuModule();
            }
        }

        [Fact]
        public void EtaxOutputWithoutListenerReleasesTheModuleLock()
        {
            var proxy = new EtaxOutputProxy(new Lazy<IEtaxOutput>(() => new Part095_AsyncEtax()), "err.log");
            Assert.True(proxy.EtaxOutput("out.xtx"));

            var dispatcher = new LoaderDispatcher();
            bool already;
            Assert.True(dispatcher.LockShotokuModule(out already));
            dispatcher.UnlockShotokuModule();
            Assert.False(already);
        }

        [Fact]
        public void ForceCloseWithoutListenerReturnsForARecreatedWindow()
        {
            var proxy = new FrameWindowProxy(new Lazy<IFrameWindowFactory>(() => new Part095_Window()));
            proxy.Show(IntPtr.Zero);
            proxy.ForceClose();
            proxy.Show(IntPtr.Zero);
            proxy.ForceClose();
            Assert.False(proxy.IsWindow());
        }
    }
}
