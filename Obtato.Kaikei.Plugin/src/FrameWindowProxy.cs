/*
 * Holds a frame window that is created on demand by a factory, and forwards show, activate, close
 * and enable requests to it. Each request is guarded by ShotokuMutexManager's checks on which
 * process owns the module. The first Show creates the window and hooks its Closed event.
 * _real_Closed then clears the window so that a later Show builds a new one. ForceClose closes
 * IFrameWindow2 windows asynchronously, raising ForceCloseCompleted when listeners exist and
 * otherwise waiting in a local message loop. Older windows are closed synchronously, and
 * afterwards the parent captured at creation is activated again.
 */
using System;

using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Obtato.Kaikei.Shotoku.ShellProxy;

namespace Obtato.Kaikei.Plugin
{
    [ComVisible(false)]
    [ComSourceInterfaces(typeof(FrameWindowEvents))]
    [Export(typeof(IFrameWindowPlugin))]
    public class FrameWindowProxy : MarshalByRefObject, IFrameWindowPlugin, IFrameWindowPlugin2
    {
        private Lazy<IFrameWindowFactory> _factory;
        /// <summary>
        /// Null before the first Show and again after the window raises Closed; every member treats
        /// null as no window.
        /// </summary>
        private IFrameWindow _real;
        /// <summary>
        /// The parent passed to the Show that created the window, kept so ForceClose can reactivate
        /// it; reset to zero on Closed.
        /// </summary>
        private IntPtr _hwndParent = IntPtr.Zero;
        internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();
        /// <summary>
        /// These two flags keep each forwarding handler attached at most once for the life of this
        /// proxy.
        /// </summary>
        private bool isForceCloseCompletedSet;
        private bool isNotifyGenkaShokyakuListScreenSet;

        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr hWnd);

        public FrameWindowProxy(Lazy<IFrameWindowFactory> factory)
        {
            this._factory = factory;
        }

        internal Type FactoryType
        {
            get { return _factory.GetType(); }
        }

        /// <summary>
        /// When another process owns the module, or no window exists, closing is allowed without
        /// asking the window.
        /// </summary>
        public bool CanClose(bool bForceClose)
        {
            if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
            {
                return true;
            }

            return _real == null || ExceptionWrapper.Execute(() => _real.CanClose(bForceClose));
        }

        public void ForceClose()
        {
            log.Debug("enter");
            if (_real != null)
            {
                // Another process owns the module, so nothing is closed and ForceCloseCompleted is
                // not raised.
                if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
                {
                    log.Debug("duplicate");
                    return;
                }
                ExceptionWrapper.Execute(() =>
                {
                    // Captured before closing because _real_Closed resets _hwndParent to zero if
                    // Closed fires during the close.
                    var activeHwnd = _hwndParent;
                    var real2 = _real as IFrameWindow2;
                    if (real2 != null)
                    {
                        log.Debug("FrameWindow is H23 or over");
                        if (ForceCloseCompleted != null)
                        {
                            log.Debug("Execute:Async");
                        // The flag keeps one raising handler per proxy; every window forwards it to
                        // the one shell, so it still fires after the window is recreated.
                        if (!isForceCloseCompletedSet)
                        {
                            log.Debug("Set event");
                            real2.ForceCloseCompleted += (sender, e) =>
                            {
                                RaiseForceCloseCompleted();
                            };
                            isForceCloseCompletedSet = true;
                        }
                            real2.ForceCloseAsync();
                        }
                        else
                        {
                            log.Debug("Execute:local message loop");
                            // Each blocking call adds a fresh handler that only ends this call's
                            // loop; DoEvents is given continueCond, which that handler clears.
                            var continueCond = true;
                            log.Debug("Set event");
                            real2.ForceCloseCompleted += (sender, e) =>
                            {
                                continueCond = false;
                            };
                             real2.ForceCloseAsync();
                             LocalMessageLoop.DoEvents(() => continueCond);
                        }
                        
                    }
                    else
                    {
                        // An older window that lacks IFrameWindow2 closes synchronously, so
                        // completion is raised right after.
                        log.Debug("FrameWindow is H22");
                        _real.ForceClose();
                        RaiseForceCloseCompleted();
                    }

                    if (activeHwnd != IntPtr.Zero)
                    {
                        log.Debug("SetActiveWindow");
                        SetActiveWindow(activeHwnd);
                    }
                });
            }
            else
            {
                // With no window there is nothing to close, and completion is raised at once so
                // listeners are not left waiting.
                RaiseForceCloseCompleted();
            }

        }

        /// <summary>
        /// The first call creates the window and hooks its events. If another process is running, a
        /// message is shown instead of the window, which stays created but hidden. Later calls only
        /// activate the existing window, under the same check.
        /// </summary>
        public void Show(IntPtr hwndParent)
        {
            log.Debug("entry");
            ExceptionWrapper.Execute(() =>
            {
                if (_real == null)
                {
                    log.Debug("FrameWindow Not exist");
                    // Create may return null, and then _real stays null, so the next Show tries to
                    // create the window again.
                    _real = _factory.Value.Create(hwndParent);
                    _hwndParent = hwndParent;

                    if (_real != null)
                    {
                        var e = _real as IShotokuEvents;
                        if (e != null)
                        {
                            if (!isNotifyGenkaShokyakuListScreenSet)
                            {
                                e.NotifyGenkaShokyakuListScreen += this.RaiseShowScreen;
                                isNotifyGenkaShokyakuListScreenSet = true;
                            }
                        }
                        _real.Closed += _real_Closed;

                        if (ShotokuMutexManager.IsOtherProcessRunning())
                        {
                            Win32MessageBox.Show(hwndParent);

                            return;
                        }

                        _real.Show();
                    }
                }
                else
                {
                    log.Debug("FrameWindow exists");
                    if (ShotokuMutexManager.IsOtherProcessRunning())
                    {
                        Win32MessageBox.Show(hwndParent);
                        return;
                    }
                    _real.Activate();
                }
            });
        }

        /// <summary>
        /// The proxy holds no fiscal year, as with TatsujinJrOutputProxy; callers take it from the
        /// module.
        /// </summary>
        public int GetNendo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// False when no window exists or the window reports it is gone.
        /// </summary>
        public bool IsWindow()
        {
            return _real != null && _real.IsWindow;
        }

        /// <summary>
        /// Clearing both fields here is what lets the next Show create a new window with its own
        /// parent.
        /// </summary>
        void _real_Closed(object sender, EventArgs e)
        {
            this._real = null;
            this._hwndParent = IntPtr.Zero;
        }

        private void RaiseShowScreen(object sender, EventArgs e)
        {
            log.Debug("enter");
            var ev = this.NotifyShowScreen;
            if (ev != null)
            {
                ev();
            }
            else
            {
                log.Debug("event is null");
            }
            log.Debug("exit");
        }

        private void RaiseForceCloseCompleted()
        {
            log.Debug("enter");
            var ev = this.ForceCloseCompleted;
            if (ev != null)
            {
                ev();
            }
        }

        public event NotifyShowGenkaShokyakuScreenEventHandler NotifyShowScreen;
        public event ForceCloseCompletedEventHandler ForceCloseCompleted;

        /// <summary>
        /// Applied only to IFrameWindow2 windows and only when this process owns the module or none
        /// runs it; otherwise nothing happens.
        /// </summary>
        public void SetShellEnabled(bool isEnabled)
        {
            log.Debug("enter");
            if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
            {
                return;
            }
            ExceptionWrapper.Execute(() =>
            {
                var real = _real as IFrameWindow2;
                if (real != null)
                {
                    real.SetShellEnabled(isEnabled);
                }
            });
            log.Debug("exit");
        }
    }
}
