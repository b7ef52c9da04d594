/*
 * Passes the host's PreLoad, OnLoad and OnUnload calls on to every imported loader in array order,
 * each inside ExceptionWrapper.Execute. OnUnload first closes the shared mutex, then unloads each
 * loader, either directly or through ILoader2's async call. A counter captured by a closure makes
 * OnUnloadCompleted fire, with the domain's friendly name, once the count reaches the number of
 * loaders. The _unloading flag lets OnUnload run only once per instance. LockShotokuModule and
 * UnlockShotokuModule just delegate to ShotokuMutexManager so the host can use the same lock as
 * the proxies.
 */
using System;

using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Obtato.Kaikei.Shotoku.ShellProxy;

namespace Obtato.Kaikei.Plugin
{
    /// <summary>
    /// Forwards load, preload and unload to every imported loader and exposes the module lock to
    /// the host.
    /// </summary>
    [ComVisible(false)]
    [ComSourceInterfaces(typeof(LoaderDispatcherEvents))]
    [Export(typeof(ILoaderDispatcher))]
    public class LoaderDispatcher : MarshalByRefObject, ILoaderDispatcher, IShotokuMutexManagerAccessorPlugin
    {
        internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Filled by MEF's ImportMany; every method checks for null before using it.
        /// </summary>
        [ImportMany]
        private ILoader[] _loaders;

        /// <summary>
        /// Set by the first OnUnload and never reset.
        /// </summary>
        private bool _unloading;

        public event OnUnloadCompletedDelegate OnUnloadCompleted;

        public void OnLoad(IntPtr hwndMainWnd)
        {
            log.DebugFormat("start:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
            ExceptionWrapper.Execute(() =>
            {
                if (_loaders != null)
                {
                    // The whole loop runs inside one wrapper, so an exception from one loader
                    // skips the loaders after it.
                    Array.ForEach(_loaders, loader => loader.OnLoad(hwndMainWnd));
                }
            });
            log.DebugFormat("end:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
        }

        public void OnUnload()
        {
            log.DebugFormat("start:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
            // Guards against a second unload, which would subscribe handlers again and raise
            // completion twice.
            if (_unloading)
            {
                return;
            }
            _unloading = true;

            // The mutex is closed before loaders unload, so the module counts as free from that
            // point.
            ShotokuMutexManager.CloseMutex();
            // Shared by the closure below, which async loaders call later from their own completed
            // events. Example: with one plain loader and one ILoader2 loader, the plain one makes
            // the count 1 during the loop, and the async completion makes it 2, which equals
            // Length, so the event fires.
            int completedCount = 0;
            Action raiseOnUnloadCompleted = () =>
            {
                // Read afresh at each completion, so only the subscriber present at the last
                // completion is called.
                var ev = OnUnloadCompleted;
                completedCount++;
                log.DebugFormat("completedCount={0}", completedCount);
                // OnUnloadCompleted fires once, only after every loader has finished; with three
                // loaders it fires on the third completion.
                if (completedCount == _loaders.Length)
                {
                    if (ev != null)
                    {
                        // The friendly name tells the handler which AppDomain finished unloading.
                        var domain = AppDomain.CurrentDomain.FriendlyName;
                        log.DebugFormat("begin: OnUnloadCompleted({0})", domain);
                        ev(domain);
                        log.DebugFormat("end: OnUnloadCompleted({0})", domain);
                    }
                }
            };

            ExceptionWrapper.Execute(() =>
            {
                if (_loaders != null)
                {
                    Array.ForEach(_loaders, loader =>
                    {
                        var loader2 = loader as ILoader2;
                        if (loader2 != null)
                        {
                            // Without a subscriber each async loader is waited on with a message
                            // loop and never counted, so the event cannot fire.
                            if (OnUnloadCompleted != null)
                            {
                                // Subscribing before starting the unload means a completion raised
                                // during OnUnloadAsync itself is still counted.
                                loader2.OnUnloadCompleted += (sender, e) => { raiseOnUnloadCompleted(); };
                                loader2.OnUnloadAsync();
                            }
                            else
                            {
                                var continueCond = true;
                                loader2.OnUnloadCompleted += (sender, e) => { continueCond = false; };
                                loader2.OnUnloadAsync();
                                // Blocks this loop pass until that loader reports completion, so
                                // without a subscriber the async loaders unload one at a time in
                                // array order.
                                LocalMessageLoop.DoEvents(() => continueCond);
                            }
                        }
                        else
                        {
                            // A synchronous loader counts as complete as soon as OnUnload returns;
                            // with no subscriber the count still grows, but nothing is raised.
                            loader.OnUnload();
                            raiseOnUnloadCompleted();
                        }
                    });
                }
            });

            log.DebugFormat("end:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
        }

        public void PreLoad()
        {
            log.DebugFormat("start:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
            ExceptionWrapper.Execute(() =>
            {
                // Preloading is skipped entirely while another process uses the module.
                if (ShotokuMutexManager.IsOtherProcessRunning())
                {
                    return;
                }

                if (_loaders != null)
                {
                    Array.ForEach(_loaders, loader => loader.PreLoad());
                }
            });
            log.DebugFormat("end:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
        }

        public bool LockShotokuModule(out bool alreadyLock)
        {
            // alreadyLock reports a lock that was already held; EtaxOutputProxy releases only a
            // lock it took itself, not one it found held.
            return ShotokuMutexManager.LockShotokuModule(out alreadyLock);
        }

        public void UnlockShotokuModule()
        {
            ShotokuMutexManager.UnlockShotokuModule();
        }
    }
}
