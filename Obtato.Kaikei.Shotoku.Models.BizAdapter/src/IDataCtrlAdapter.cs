/*
 * Exposes only whether a database is currently open, and is disposable.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IDataCtrlAdapter : IDisposable
    {
        bool IsOpenDatabase { get; }
    }
}
