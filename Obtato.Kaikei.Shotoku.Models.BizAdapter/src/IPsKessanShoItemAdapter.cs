/*
 * Reads all records keyed by int id and writes back one modified record, reporting success as a
 * bool.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    public interface IPsKessanShoItemAdapter : IDisposable
    {
        IDictionary<int, PsKessanShoItemRecord> Query();
        bool Modify(PsKessanShoItemRecord rec);
    }
}
