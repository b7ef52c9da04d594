/*
 * Disposable record store keyed by int id. It can query all records, append, modify, reorder,
 * delete, reload a cache and read a totals record.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    public interface IFudosanShotokuAdapter : IDisposable
    {
        IDictionary<int,FudosanShotokuRecord> Query();
        bool Modify(FudosanShotokuRecord rec);
        bool Append(FudosanShotokuRecord rec);
        bool Delete(int id);
        bool ModifyOrder(FudosanShotokuRecord rec);
        void ReloadCache();

        FudosanShotokuRecord Total { get; }
    }
}
