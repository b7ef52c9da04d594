/*
 * Passes data lifecycle notifications from the host to every imported IJigyoshoDataEvent handler,
 * in array order. This only happens while ShotokuMutexManager reports that this process owns the
 * module or nothing runs it. Each delivery runs inside ExceptionWrapper.Execute. The begin and end
 * notifications for Kurikoshi go through Invoke2, which reaches only handlers that also implement
 * IJigyoshoDataEvent2. The batch notifications do nothing.
 */
using System;

using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;

using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Obtato.Kaikei.Shotoku.ShellProxy;

namespace Obtato.Kaikei.Plugin
{
    [ComVisible(false)]
    [Export(typeof(IJigyoshoDataEventDispatcher))]
    public class JigyoshoDataEventDispatcher : MarshalByRefObject, IJigyoshoDataEventDispatcher, IJigyoshoDataEventDispatcher2
    {
        internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Stays null when composition did not fill it, so every delivery checks for null first.
        /// </summary>
        [ImportMany(typeof(IJigyoshoDataEvent))]
        private IJigyoshoDataEvent[] _handlers;

        #region IJigyoshoDataEventDispatcher メンバ

        public void OnClosing()
        {
            ExceptionWrapper.Execute(() =>
            {
                if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
                {
                    return;
                }

                if (_handlers != null)
                {
                    // Array.ForEach stops at the first exception, so a failing handler leaves the
                    // handlers after it uncalled.
                    Array.ForEach(_handlers, handler =>
                    {
                        handler.OnClosing();
                    });
                }
            });
        }

        public void OnOpened()
        {
            ExceptionWrapper.Execute(() =>
            {
                if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
                {
                    return;
                }

                if (_handlers != null)
                {
                    Array.ForEach(_handlers, handler =>
                    {
                        handler.OnOpened();
                    });
                }
            });
        }

        [Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        public void OnBatchBegin(DataCopyType batchType)
        {
            return;
        }

        [Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        public void OnBatchEnd(DataCopyType batchType)
        {
            return;
        }

        public void OnBaseInfoChanged(Proxy.BaseInfoType baseInfoType)
        {
            ExceptionWrapper.Execute(() =>
            {
                if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
                {
                    return;
                }

                if (_handlers != null)
                {
                    Array.ForEach(_handlers, handler =>
                    {
                        // The cast keeps the numeric value, so the Proxy and Contract BaseInfoType
                        // enums must number their members alike.
                        handler.OnBaseInfoChanged((Contract.BaseInfoType)baseInfoType);
                    });
                }
            });
        }

        public void OnKurikoshiBegin()
        {
            log.Debug("called");
            if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
            {
                return;
            }
            Invoke2((handler) =>
            {
                handler.OnKurikoshiBegin();
                // After each handler begins, messages are pumped while IsMyProcessRunning returns
                // true, so the next handler starts only after that.
                LocalMessageLoop.DoEvents(() => ShotokuMutexManager.IsMyProcessRunning());
            });
            log.Debug("end");
        }

        public void OnKurikoshiEnd()
        {
            log.Debug("called");
            if (!ShotokuMutexManager.IsMyProcessOrNotExecuted())
            {
                return;
            }
            Invoke2((handler) =>
            {
                handler.OnKurikoshiEnd();
            });
        }

        /// <summary>
        /// Strips a leading "DCP_" and a trailing "Proc" from the enum name, so DCP_FooProc becomes
        /// Foo, then parses that as a BatchType. Enum.Parse throws when no member of that name
        /// exists.
        /// </summary>
        BatchType Convert(DataCopyType value)
        {
            var s = Regex.Replace(value.ToString(), @"^DCP_(.*)Proc", @"$1");
            return (BatchType)Enum.Parse(typeof(BatchType), s);
        }

        /// <summary>
        /// Handlers without IJigyoshoDataEvent2 are skipped, but each handler's type and interface
        /// support is still logged.
        /// </summary>
        private void Invoke2(Action<IJigyoshoDataEvent2> action)
        {
            ExceptionWrapper.Execute(() =>
            {
                if (_handlers != null)
                {
                    foreach (var item in _handlers)
                    {
                        log.DebugFormat("handler={0}, IJigyoshoDataEvent2={1}", item.GetType().AssemblyQualifiedName, item.GetType().GetInterface("IJigyoshoDataEvent2") != null);
                        if (item is IJigyoshoDataEvent2)
                        {
                            action((IJigyoshoDataEvent2)item);
                        }
                    }
                }
            });
        }

        #endregion
    }
}
