/*
 * Wraps a native output manager behind IPsKessanShoOutputManager. A subclass creates the native
 * instance, and the base constructor opens it for a ShinkokuKind and throws if the open fails.
 * Fields are read and written by int id and row, and the overloads without a row forward to row 0.
 * Booleans cross the boundary as 0 or 1, KBN values are narrowed to a byte, and dates go through
 * TypeConverter. The pointer is freed at most once.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	using static KessanshoRec;
	using static CommonDef;
	public abstract partial class PsKessanShoOutputManager : MarshalByRefObject,IPsKessanShoOutputManager
	{
		// 決算書出力マネージャ管理用
		protected unsafe CPsKessanShoOutputManager* m_pAdapter;

        protected unsafe PsKessanShoOutputManager(CommonDef.ShinkokuKind kind, CPsKessanShoOutputManager* pAdapter)
		{
			m_pAdapter = pAdapter;
			// On a zero result the native object is freed before throwing, so a failed constructor
			// leaks nothing; the finalizer then finds a null pointer.
			if (0 == Module1.KessanShoOutput_Open(m_pAdapter, (byte)kind))
			{
				this.ReleaseAdapter();
				throw new InvalidOperationException("data is not opened.");
			}
		}
		#region IDispose

		/// <summary>
		/// ファイナライザ
		/// </summary>
		~PsKessanShoOutputManager()
		{
			// Dispose(bool) ignores its flag, so the finalizer releases exactly as Dispose does.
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
				// Reading the field under the lock and nulling it after the delete turns any
				// second release into a no-op.
				CPsKessanShoOutputManager* pAdapter;
				pAdapter = m_pAdapter;
				if (null != pAdapter)
				{
					Module1.DeleteKessanShoOutputManager(pAdapter);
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
		public virtual unsafe bool SumUp()
		{
			return 0 != Module1.KessanShoOutput_SumUp(m_pAdapter);
		}

		public virtual unsafe string GetString(int id,int row)
		{
			// A null native pointer maps to null, not to an empty string. Otherwise the
			// null-terminated bytes are copied into a new managed string.
			sbyte* pStr = Module1.KessanShoOutput_GetString(m_pAdapter, id, row);
			if (pStr == null)
			{
				return null;
			}
			return new string(pStr);
		}

		public virtual string GetString(int id)
		{
			return GetString(id, 0);
		}

		public virtual unsafe Nullable<DateTime> GetDate(int id,int row)
		{
			return TypeConverter.Managed(Module1.KessanShoOutput_GetDate(m_pAdapter, id, row));
		}

		public virtual Nullable<DateTime> GetDate(int id)
		{
			return GetDate(id, 0);
		}

		public virtual unsafe bool GetBoolean(int id,int row)
		{
			// Any nonzero native value reads as true, so 2 also gives true.
			return 0 != Module1.KessanShoOutput_GetBoolean(m_pAdapter, id, row);
		}

		public virtual bool GetBoolean(int id)
		{
			return GetBoolean(id,0);
		}

		public virtual Nullable<int> GetLong(int id)
		{
			return GetLong(id, 0);
		}

		public virtual Nullable<double> GetDouble(int id)
		{
			return GetDouble(id, 0);
		}
		
		public virtual unsafe int GetKBN(int id,int row)
		{
			return Module1.KessanShoOutput_GetKBN(m_pAdapter, id, row);
		}

		public virtual int GetKBN(int id)
		{
			return GetKBN(id, 0);
		}

		public virtual unsafe int GetRowCount(int id)
		{
			return Module1.KessanShoOutput_GetRowCount(m_pAdapter, id);
		}

		public virtual void SetString(int id, string value)
		{
			SetString(id, value, 0);
		}

		public virtual unsafe void SetDate(int id, Nullable<DateTime> value, int row)
		{
			Module1.KessanShoOutput_SetDate(m_pAdapter, id, TypeConverter.Native(value), row);
		}

		public virtual void SetDate(int id, Nullable<DateTime> value)
		{
			SetDate(id, value, 0);
		}

		public virtual unsafe void SetBoolean(int id, bool value,int row)
		{
			// Booleans cross as 1 or 0, matching the nonzero test in GetBoolean.
			int v = value ? 1 : 0;
			Module1.KessanShoOutput_SetBoolean(m_pAdapter, id, v, row);
		}

		public virtual void SetBoolean(int id, bool value)
		{
			SetBoolean(id, value, 0);
		}

		public virtual void SetLong(int id, Nullable<int> value)
		{
			SetLong(id, value, 0);
		}

		public virtual void SetDouble(int id, Nullable<double> value)
		{
			SetDouble(id, value, 0);
		}

		public virtual unsafe void SetKBN(int id, int value, int row)
		{
			// The cast keeps only the low byte in an unchecked context, so a value of 257 arrives
			// as 1.
			Module1.KessanShoOutput_SetKBN(m_pAdapter, id, (byte)value, row);
		}

		public virtual void SetKBN(int id, int value)
		{
			SetKBN(id, value, 0);
		}

		public virtual unsafe bool Update()
		{
			// Returns false when the native update reports zero; SumUp follows the same rule.
			return 0 != Module1.KessanShoOutput_Update(m_pAdapter);
		}

		public virtual unsafe double GetKojoMaeAmount()
		{
			return Module1.KessanShoOutput_GetKojoMaeAmount(m_pAdapter);
		}

		public virtual unsafe void ReloadCache()
		{
			Module1.KessanShoOutput_ReloadCache(m_pAdapter);
		}
		#region IDispose Members

		public void Dispose()
		{
			this.Dispose(true);

			// Suppressing finalization after an explicit Dispose stops the finalizer from
			// repeating the release.
			GC.SuppressFinalize(this);
		}

		#endregion
	}

    /// <summary>
    /// Each subclass only picks the native create function; the opening and the accessors live in
    /// the base class.
    /// </summary>
    public class PsKessanShoOutputManager_Ippan : PsKessanShoOutputManager
    {
        public unsafe PsKessanShoOutputManager_Ippan(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoOutputManager*)Module1.CreateKessanShoOutputManager_Ippan())
        { }
    }

    public class PsKessanShoOutputManager_Fudosan : PsKessanShoOutputManager
    {
        public unsafe PsKessanShoOutputManager_Fudosan(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoOutputManager*)Module1.CreateKessanShoOutputManager_Fudosan())
        { }
    }

    public class PsKessanShoOutputManager_Nogyo : PsKessanShoOutputManager
    {
        public unsafe PsKessanShoOutputManager_Nogyo(CommonDef.ShinkokuKind kind)
            : base(kind, (CPsKessanShoOutputManager*)Module1.CreateKessanShoOutputManager_Nogyo())
        { }
    }
}
