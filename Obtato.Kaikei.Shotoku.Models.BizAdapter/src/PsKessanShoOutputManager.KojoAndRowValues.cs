using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public abstract partial class PsKessanShoOutputManager
	{
		/// <summary>
		/// Deductions for general and real-estate income; either may be null.
		/// </summary>
		public virtual unsafe void SetKojoAmount(Nullable<double> kojoAmount, Nullable<double> fudosanKojoAmount)
		{
			PsDouble kojo;
			PsDouble fudosanKojo;
			Module1.KessanShoOutput_SetKojoAmount(m_pAdapter, TypeConverter.Native(&kojo, kojoAmount), TypeConverter.Native(&fudosanKojo, fudosanKojoAmount));
		}

		public virtual unsafe Nullable<int> GetLong(int id, int row)
		{
			PsLong value;
			Module1.KessanShoOutput_GetLong(m_pAdapter, id, row, &value);
			return TypeConverter.Managed(&value);
		}

		public virtual unsafe Nullable<double> GetDouble(int id, int row)
		{
			PsDouble value;
			Module1.KessanShoOutput_GetDouble(m_pAdapter, id, row, &value);
			return TypeConverter.Managed(&value);
		}

		public virtual unsafe void SetString(int id, string value, int row)
		{
			Module1.KessanShoOutput_SetString(m_pAdapter, id, value, row);
		}

		public virtual unsafe void SetLong(int id, Nullable<int> value, int row)
		{
			PsLong native;
			Module1.KessanShoOutput_SetLong(m_pAdapter, id, TypeConverter.Native(&native, value), row);
		}

		public virtual unsafe void SetDouble(int id, Nullable<double> value, int row)
		{
			PsDouble native;
			Module1.KessanShoOutput_SetDouble(m_pAdapter, id, TypeConverter.Native(&native, value), row);
		}
	}
}
