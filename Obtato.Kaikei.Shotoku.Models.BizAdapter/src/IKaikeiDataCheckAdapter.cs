/*
 * Disposable set of data checks, each reporting an Int32 result code rather than a bool, plus name
 * lookups by id.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IKaikeiDataCheckAdapter : IDisposable
    {
         Int32 IsDataChanged();
         Int32 IsValidFukugoZandaka();
         Int32 IsValidBeginBalance();
         Int32 IsValidBalance();
         Int32 IsValidMikakuteiKanjo();
         Int32 IsValidShonin();
         Int32 IsValidShoninPrevNendo();
         /// <summary>
         /// Returns an array, so one call can report several results; isMain is an Int32 flag, not
         /// a bool.
         /// </summary>
         Int32[] IsValidZandakaShiroiro(Int32 isMain);
        String  GetKamokuName(Int32 id);
        String FukugoKamokuName { get; }


		Int32 IsValidUsageLimitShiwake();
    }
}
