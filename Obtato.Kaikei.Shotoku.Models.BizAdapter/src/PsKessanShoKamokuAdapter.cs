/*
 * Wraps a native adapter behind IPsKessanShoKamokuAdapter. Each concrete subclass creates its own
 * native instance and passes the pointer to the base constructor, which opens it for a
 * ShinkokuKind and throws if the open fails. Query copies every native record into a fresh
 * dictionary keyed by id. Append and Modify hand a record's Content to the native side and turn
 * its int result into a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    public abstract class PsKessanShoKamokuAdapter : MarshalByRefObject,IPsKessanShoKamokuAdapter
    {
        protected unsafe CPsKessanShoKamokuAdapter* m_pAdapter;

        protected unsafe PsKessanShoKamokuAdapter(CommonDef.ShinkokuKind kind,CPsKessanShoKamokuAdapter* pAdapter)
        {
            m_pAdapter = pAdapter;
            // A zero result means the open failed, so the native object is freed and the
            // constructor throws; no half-open adapter escapes. Later the finalizer finds the
            // pointer null and does nothing.
            if (0 == Module1.KessanShoKamoku_Open(m_pAdapter, (byte)kind))
            {
                this.ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }
        #region IDispose

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~PsKessanShoKamokuAdapter()
        {
            // Dispose(bool) ignores its flag, so finalization frees the native object just as
            // Dispose does.
            this.Dispose(false);
        }

        /// <summary>
        /// アンマネージリソースを解放します。
        /// </summary>
        private unsafe void ReleaseAdapter()
        {
            // マルチスレッド対応
            lock (this)
            {
                // The lock plus the null check mean only the first release deletes; later calls
                // find null.
                CPsKessanShoKamokuAdapter* pAdapter;
                pAdapter = m_pAdapter;
                if (null != pAdapter)
                {
                    Module1.DeleteKessanShoKamokuAdapter(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// アンマネージリソースを破棄する場合に呼ばれます。
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.ReleaseAdapter();
        }
        #endregion

        public unsafe virtual IDictionary<int, PsKessanShoKamokuRecord> Query()
        {
            Dictionary<int, PsKessanShoKamokuRecord> ret = new Dictionary<int, PsKessanShoKamokuRecord>();
            // A zero query result gives an empty dictionary, never null.
            if (0 == Module1.KessanShoKamoku_Query(m_pAdapter))
            {
                return ret;
            }

            int idx;
            // Each id is found by position, then its record is read by that id. With a count of 3,
            // positions 0 to 2 supply the keys.
            int num = Module1.KessanShoKamoku_GetCount(m_pAdapter);
            for (idx = 0; idx < num; ++idx)
            {
                int id = Module1.KessanShoKamoku_GetId(m_pAdapter, idx);
                PsKessanShoKamokuRecord rec = new PsKessanShoKamokuRecord();
                Module1.KessanShoKamoku_GetRecord(m_pAdapter, id, rec.Content);

                // Dictionary.Add throws if the native side reports the same id twice.
                ret.Add(id, rec);

            }
            return ret;
        }


        public unsafe virtual bool Append(PsKessanShoKamokuRecord rec)
        {
            // Any nonzero native result counts as success, the same rule as in Modify.
            return 0 != Module1.KessanShoKamoku_Append(m_pAdapter, rec.Content);
        }


        public unsafe virtual bool Modify(PsKessanShoKamokuRecord rec)
        {
            return 0 != Module1.KessanShoKamoku_Modify(m_pAdapter, rec.Content);
        }
        #region IDispose Members

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
    }

    public class PsKessanShoKamokuAdapter_Ippan : PsKessanShoKamokuAdapter
    {
        public unsafe PsKessanShoKamokuAdapter_Ippan(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoKamokuAdapter*)Module1.CreateKessanShoKamokuAdapter_Ippan())
        {
        }
    }

    public class PsKessanShoKamokuAdapter_Nogyo : PsKessanShoKamokuAdapter
    {
        public unsafe PsKessanShoKamokuAdapter_Nogyo(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoKamokuAdapter*)Module1.CreateKessanShoKamokuAdapter_Nogyo())
        {
        }
    }
    public class PsKessanShoKamokuAdapter_Fudosan : PsKessanShoKamokuAdapter
    {
        public unsafe PsKessanShoKamokuAdapter_Fudosan(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoKamokuAdapter*)Module1.CreateKessanShoKamokuAdapter_Fudosan())
        {
        }
    }
}
