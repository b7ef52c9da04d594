/*
 * Runs a delegate synchronously through a SynchronizationContext read from
 * SynchronizationContext.Current and cached in a static field. The capture is retried on each read
 * of Context until one happens on a thread that has a context; from then on that context is reused
 * from any thread.
 */
using System;
using System.Threading;

namespace Obtato.Kaikei.Shotoku.Contract
{
    public class SynchronizationContextHelper
    {
        private static SynchronizationContext _context;

        /// <summary>
        /// スレッドの同期を取るコンテキスト。
        /// </summary>
        /// <remarks>
        /// UIスレッド以外でのメッセージボックス出力を行うときは必要。
        /// </remarks>
        public static SynchronizationContext Context
        {
            get
            {
                if (null == _context)
                {
                    _context = SynchronizationContext.Current;
                }
                return _context;
            }
        }

        public static T Invoke<T>(Func<T> action)
        {
            SynchronizationContext context = Context;
            T ret = default(T);

            // A null delegate returns default(T) without touching the context.
            if (null == action)
            {
                return ret;
            }

            if (null != context)
            {
                // Send blocks until the delegate has run on the context, so ret is set before it
                // is returned.
                context.Send(delegate (object state) { ret = action(); }, null);
            }
            else
            {
                ret = action();
            }

            return ret;
        }

        public static void Invoke(Action action)
        {
            SynchronizationContext context = Context;

            if (null == action)
            {
                return;
            }

            if (null != context)
            {
                context.Send(delegate (object state) { action(); }, null);
            }
            else
            {
                action();
            }
        }
    }
}
