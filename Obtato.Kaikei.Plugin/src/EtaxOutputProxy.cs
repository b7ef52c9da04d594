/*
 * Runs an output module, imported lazily through MEF, under the cross-process module lock from
 * ShotokuMutexManager. The three entry points are file output, in-memory output and the settings
 * dialog. Each one takes the lock and records in _lockedEtaxFuncByMe whether it was newly taken
 * here, then calls the module. It then calls RaiseEtaxOutputCompleted, which tells listeners the
 * outcome and releases the lock only when this proxy took it. EtaxOutput has three paths:
 * asynchronous with the result sent later to listeners, asynchronous but waited on in a local
 * message loop, or a plain synchronous call when the module lacks IEtaxOutput2.
 */
using System;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Obtato.Kaikei.Shotoku.ShellProxy;

namespace Obtato.Kaikei.Plugin
{
    [ComVisible(false)]
    [ComSourceInterfaces(typeof(EtaxOutputEvents))]
    public class EtaxOutputProxy : MarshalByRefObject, IEtaxOutputPlugin, IEtaxMemoryOutputPlugin
    {
        /// <summary>
        /// The Lazy's Value can be null, which EtaxOutput checks before use, so a missing module
        /// gives false rather than an exception.
        /// </summary>
        [Import(AllowDefault = true, RequiredCreationPolicy = CreationPolicy.Shared)]
        private Lazy<IEtaxOutput> _real;
        private string _etaxErrorLogFile;
        /// <summary>
        /// True only from a lock this proxy newly took until the next RaiseEtaxOutputCompleted,
        /// which reads it to decide whether to unlock.
        /// </summary>
        private bool _lockedEtaxFuncByMe;

        public event EtaxOutputCompletedDelegate EtaxOutputCompleted;

        /// <summary>
        /// Handlers receive true for success, meaning no error and output made; the module lock
        /// is dropped afterwards only if this proxy took it rather than finding it already held.
        /// </summary>
        private void RaiseEtaxOutputCompleted(EtaxOutputException e, bool outputMade = true)
        {
            // Copying the delegate to a local keeps a handler that unsubscribes between the check
            // and the call from causing a null call.
            var ev = EtaxOutputCompleted;
            if (ev != null)
            {
                ev(e == null && outputMade);
            }

            if (_lockedEtaxFuncByMe)
            {
                ShotokuMutexManager.UnlockShotokuModule();
                _lockedEtaxFuncByMe = false;
            }
        }

        public EtaxOutputProxy(Lazy<IEtaxOutput> real, string etaxErrorLogFile)
        {
            this._real = real;
            this._etaxErrorLogFile = etaxErrorLogFile;
        }

        public bool EtaxOutput(string szFileName)
        {
            return ExceptionWrapper.Execute(() =>
            {
                var real = this._real.Value;
                if (real == null)
                {
                    return false;
                }

                bool alreadyLock;
                // If another process holds the module, the user is told and completion is still
                // raised, as a failure, so listeners are not left waiting.
                if (ShotokuMutexManager.LockShotokuModule(out alreadyLock) == false)
                {
                    Win32MessageBox.Show(IntPtr.Zero);

                    RaiseEtaxOutputCompleted(null, false);

                    return false;
                }
                // When the lock was already held (alreadyLock true), releasing it is left to its
                // holder, so the flag stays false.
                _lockedEtaxFuncByMe = !alreadyLock; 

                real.ErrorLogPath = _etaxErrorLogFile;
                if (real is IEtaxOutput2)
                {
                    var real2 = (IEtaxOutput2)real;

                    // With listeners attached, the method starts the output and returns true at
                    // once. The real outcome and the unlock come later through the module's
                    // completion event.
                    if (EtaxOutputCompleted != null)
                    {
                        real2.EtaxOutputCompleted += (sender, e) => 
                        {
                            RaiseEtaxOutputCompleted(e.Error as EtaxOutputException);
                        };
                        real2.EtaxOutputAsync(szFileName);
                    }
                    else
                    {
                        // With no listeners, the call blocks. The handler clears continueCond,
                        // DoEvents is given that condition, and err is read only after DoEvents
                        // returns, so the result can be returned directly.
                        var continueCond = true;
                        EtaxOutputException err = null;
                        real2.EtaxOutputCompleted += (sender, e) =>
                        {
                            // An error that is not an EtaxOutputException turns into null through
                            // the as cast, and listeners then receive true.
                            err = e.Error as EtaxOutputException;
                            continueCond = false;
                        };
                        real2.EtaxOutputAsync(szFileName);
                        LocalMessageLoop.DoEvents(() => continueCond);
                        RaiseEtaxOutputCompleted(err);
                        return err == null;
                    }
                }
                else
                {
                    // A module without IEtaxOutput2 is called synchronously, and only
                    // EtaxOutputException is turned into a false result here.
                    try
                    {
                        real.EtaxOutput(szFileName);
                        RaiseEtaxOutputCompleted(null);
                    }
                    catch (EtaxOutputException e)
                    {
                        RaiseEtaxOutputCompleted(e);

                        return false;
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Returns the module's in-memory output, or IntPtr.Zero when the lock fails or the module
        /// does not implement IEtaxMemoryOutput. Every return after the lock raises completion, so
        /// a lock taken here is released.
        /// </summary>
        public IntPtr EtaxOutput2()
        {
            bool alreadyLock;
            if (ShotokuMutexManager.LockShotokuModule(out alreadyLock) == false)
            {
                Win32MessageBox.Show(IntPtr.Zero);

                RaiseEtaxOutputCompleted(null, false);
                return IntPtr.Zero;
            }
            _lockedEtaxFuncByMe = !alreadyLock;

            var self = this._real.Value as IEtaxMemoryOutput;
            if (self == null)
            {
                RaiseEtaxOutputCompleted(null);
                return IntPtr.Zero;
            }
            self.ErrorLogPath = _etaxErrorLogFile;
            var result = self.EtaxOutput2();
            RaiseEtaxOutputCompleted(null);
            return result;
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
        /// Shows the module's settings dialog under the same lock, with any message box parented to
        /// hParent. Completion is raised with success whatever the dialog returns.
        /// </summary>
        public bool ShowSoshinhyoSettei(IntPtr hParent)
        {
            bool alreadyLock;
            if (ShotokuMutexManager.LockShotokuModule(out alreadyLock) == false)
            {
                Win32MessageBox.Show(hParent);

                RaiseEtaxOutputCompleted(null, false);
                return false;
            }
            _lockedEtaxFuncByMe = !alreadyLock;

            var self = this._real.Value as IEtaxMemoryOutput;
            if (self == null)
            {
                RaiseEtaxOutputCompleted(null);
                return false;
            }
            var result = self.ShowSoshinhyoSettei(hParent);
            RaiseEtaxOutputCompleted(null);
            return result;
        }
    }
}
