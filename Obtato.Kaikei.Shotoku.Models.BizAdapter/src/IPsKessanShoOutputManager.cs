/*
 * Field store addressed by int id and an optional row index, with get and set pairs for string,
 * date, boolean, int, double and KBN values; the nullable types let a field be blank. SumUp and
 * Update report success as a bool, and GetKojoMaeAmount returns a plain double.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public interface IPsKessanShoOutputManager : IDisposable
	{
		/// <summary>
		/// Both amounts are nullable, so either one can be passed as empty.
		/// </summary>
		void SetKojoAmount(Nullable<double> kojoAmount, Nullable<double> fudosanKojoAmount);
		bool SumUp();

		String GetString(int id, int row);
		String GetString(int id);

		Nullable<DateTime> GetDate(int id, int row);

		Nullable<DateTime> GetDate(int id);

		bool GetBoolean(int id, int row);

		bool GetBoolean(int id);

		Nullable<int> GetLong(int id, int row);
		Nullable<int> GetLong(int id);

		Nullable<double> GetDouble(int id, int row);
		Nullable<double> GetDouble(int id);
		
		Int32 GetKBN(int id, int row);
		Int32 GetKBN(int id);
		int GetRowCount(int id);
		void SetString(int id, String value, int row);
		void SetString(int id, String value);

		void SetDate(int id, Nullable<DateTime> value, int row);
		void SetDate(int id, Nullable<DateTime> value);

		void SetBoolean(int id, bool value, int row);

		void SetBoolean(int id, bool value);
		
		void SetLong(int id, Nullable<int> value, int row);

		void SetLong(int id, Nullable<int> value);
		
		void SetDouble(int id, Nullable<double> value, int row);

		void SetDouble(int id, Nullable<double> value);
		
		void SetKBN(int id, int value, int row);

		void SetKBN(int id, int value);

		bool Update();

		double GetKojoMaeAmount();

		void ReloadCache();
	}
}
