/*
 * Exception whose fixed Japanese message reports that an operation was cancelled.
 */
using System;

namespace Obtato.NorviTor.Downloader
{
    internal class CancelException : Exception
    {
        #region コンストラクタ

        public CancelException()
            : base("キャンセルされました。")
        {
        }
        #endregion
    }
}
