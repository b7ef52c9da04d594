/*
 * Disposable store of tables addressed by int id, read into and written from a MemoryStream. It
 * also loads and deletes one fixed set of records.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KsbShinkokushoH21Rec;
    public interface IKsbShinkokushoAdapter : IDisposable
    {
        int GetCurrentNendoId();
        int GetTable(int id, System.IO.MemoryStream dst);
        bool SetTable(int id, System.IO.MemoryStream src, int size);
        void DelTable(int id);

        bool GetShinkokushoDataH21(Shinkokusho1Rec shinkokusho1Rec, FuyoJohoRec fuyoJohoRec);
        void DeleteShinkokushoDataH21();
    }
}
