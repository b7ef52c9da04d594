/*
 * Read-only record list offering a count, all records as an array, a totals record and a cache
 * reload.
 */
using System;


namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    public interface IPsGenkaShokyakuListAdapter : IDisposable
    {
        int QueryCount();
        PsGenkaShokyakuRecord[] QueryArray();
        PsGenkaShokyakuRecord GetTotal();
        void ReloadCache();
    }
}
