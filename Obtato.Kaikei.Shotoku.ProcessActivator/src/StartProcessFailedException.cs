/*
 * Thrown by ProcessClient when a child process or AppDomain cannot be started, cannot be given its
 * parameters, or does not initialize in time. The inner exception holds the underlying cause when
 * there is one.
 */
using System;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// 新しいプロセスを起動できなかったときに送出されます。
    /// </summary>
    public class StartProcessFailedException : Exception
    {
        /// <summary>
        /// 例外メッセージを指定して<see cref="StartProcessFailedException"/>を生成します。
        /// </summary>
        /// <param name="message"></param>
        public StartProcessFailedException(string message)
            : base(message)
        {
        }

        public StartProcessFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
