/*
 * Thrown by UpdateBatchContext.Create when the update mutex cannot be locked, and carries a fixed
 * message.
 */
using System;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// オンラインアップデートが進行中の時に発生する例外を表します。
    /// </summary>
    [Serializable]
    public class UpdateWorkingException : Exception
    {
        private const string DefaultMessage = @"オンラインアップデートが進行中です。";

        public UpdateWorkingException()
            : base(DefaultMessage)
        {
        }
    }
}
