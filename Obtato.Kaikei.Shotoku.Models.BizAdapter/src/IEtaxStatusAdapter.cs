/*
 * Returns an int array and writes it back together with a timestamp that may be null.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IEtaxStatusAdapter : IDisposable
    {
        int[] QueryArray();
        void UpdateTimeStamp(int[] ary, Nullable<DateTime> lastTimeStamp);

    }
}
