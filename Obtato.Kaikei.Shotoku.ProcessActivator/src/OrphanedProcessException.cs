/*
 * Raised when a process that is told to follow its parent cannot find that parent. The inner
 * exception holds the failed lookup.
 */
using System;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// このプロセスに依存する親プロセスが見つからないときに送出されます。
    /// 親プロセスが無い場合、子プロセスが動き続けると、知らない間に、
    /// ゾンビプロセス化してしまうため。
    /// </summary>
    public class OrphanedProcessException : Exception
    {
        public OrphanedProcessException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
