/*
 * AbortException signals a deliberate stop of the run; App catches it and shuts down without
 * writing a fatal log.
 */
using System;

namespace Obtato.YmUpdateWorker
{
    // 中断処理用のクラス
    class AbortException : Exception
    {
        const string DefaultMessage = "処理を中断します。";

        public AbortException()
            : base(DefaultMessage)
        {
        }

        public AbortException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }
    }
}
