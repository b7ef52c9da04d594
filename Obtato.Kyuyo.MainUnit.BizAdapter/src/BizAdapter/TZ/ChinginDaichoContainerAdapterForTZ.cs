/*
 * Keeps a wage-ledger container, loaded for a list of employee IDs, in one static field. Flat
 * calls read values from it by employee ID, a payment/bonus flag and an entry index, and decimal
 * amounts come back as double. Setup must run before any accessor, and TearDown drops the cache.
 * When the flag is true the salary list is used; when it is false the bonus list is used. Boolean
 * parameters and returns are marshalled as one-byte values, and the last few methods forward
 * straight to ChinginDaichoContainerAdapter without using the cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Obtato.Kyuyo.DataContract;

namespace BizAdapter.TZ
{
	// ビジネス層へのインターフェースを提供することを目的としたクラス
	public static class ChinginDaichoContainerAdapterForTZ
	{
		/// <summary>
		/// Shared cache that every lookup reads; Setup assigns it, and TearDown or a failed Setup
		/// sets it back to null.
		/// </summary>
		private static ChinginDaichoContainerData Strage = null;

		/// <summary>
		/// Linear scan that returns the first ledger whose ID matches, so with duplicate IDs the
		/// earlier one wins. It returns null when the list is null, empty or has no match.
		/// </summary>
		private static 従業員賃金台帳 Query(long id)
		{
			if (Strage.従業員賃金台帳リスト == null) { return null; }
			int cnt = Strage.従業員賃金台帳リスト.Count;
			if (0 == cnt) { return null; }

			for (int i = 0; i < cnt; ++i)
			{
				if (id == Strage.従業員賃金台帳リスト[i].従業員ID) { return Strage.従業員賃金台帳リスト[i]; }
			}
			return null;
		}

		private static int GatPaymentCount(long id)
		{
			var dt = Query(id);
			if (null == dt) { return 0; }
			return ((null != dt.給与手当等支給リスト) ? dt.給与手当等支給リスト.Count : 0);
		}

		private static int GatBonusCount(long id)
		{
			var dt = Query(id);
			if (null == dt) { return 0; }
			return ((null != dt.賞与等リスト) ? dt.賞与等リスト.Count : 0);
		}

		public static void Setup(List<long> ids)
		{
			try
			{
				Strage = ChinginDaichoContainerAdapter.GetChinginDaichoContainerData(ids);
			}
			catch (Exception)
			{
				// A failed load leaves the cache null and passes the original error on
				// to the caller.
				Strage = null;
				throw;
			}
		}

		public static int GetDataCount()
		{
			return (Strage.従業員賃金台帳リスト == null) ? 0 : Strage.従業員賃金台帳リスト.Count;
		}

		/// <summary>
		/// Gives the size of the selected list, or 0 when the ID is absent or the list is null;
		/// this count is the exclusive upper bound for idx in the accessors below.
		/// </summary>
		public static int GetCount(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment)
		{
			if (isPayment)
			{
				var daicho = Query(id);
				return (null == daicho ? 0 : ((null != daicho.給与手当等支給リスト) ? daicho.給与手当等支給リスト.Count : 0));
			}
			else
			{
				var daicho = Query(id);
				return (null == daicho ? 0 : ((null != daicho.賞与等リスト) ? daicho.賞与等リスト.Count : 0));
			}
		}

		/// <summary>
		/// The accessors from here on expect the ID to be present in the cache and idx to be less
		/// than GetCount(id, isPayment) for the same flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsTarget(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return daicho.給与手当等支給リスト[idx].Is支給対象;
			}
			else
			{
				// A bonus entry's own flag is read only after QueryCalcBonus accepts the employee,
				// and the ID is narrowed to int for that call.
				if (!ChinginDaichoContainerAdapter.QueryCalcBonus((int)id)) 
				{
					return false;
				}
				return daicho.賞与等リスト[idx].Is支給対象;
			}
		}

		public static double SouSikyuuGaku(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].総支給金額);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].総支給金額);
			}
		}

		public static double HokenkoujoGaku(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].社会保険料等の控除額);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].社会保険料等の控除額);
			}
		}

		public static double FuyousinzokuSuu(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].扶養親族等の数);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].扶養親族等の数);
			}
		}

		public static double SansyutuZeigaku(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].算出税額);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].算出税額);
			}
		}
		public static double R6GenzeimaeZeigaku(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].R6減税前税額);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].R6減税前税額);
			}
		}
		public static double R6TeigakuGenzeigaku(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return decimal.ToDouble(daicho.給与手当等支給リスト[idx].R6定額減税額);
			}
			else
			{
				return decimal.ToDouble(daicho.賞与等リスト[idx].R6定額減税額);
			}
		}


		/// <summary>
		/// Gives 給与名 for a salary entry and 賞与名 for a bonus entry.
		/// </summary>
		public static string ProgressName(long id, [MarshalAs(UnmanagedType.U1)] bool isPayment, int idx)
		{
			var daicho = Query(id);
			if (isPayment)
			{
				return daicho.給与手当等支給リスト[idx].給与名;
			}
			else
			{
				return daicho.賞与等リスト[idx].賞与名;
			}
		}
		public static void TearDown()
		{
			Strage = null;
		}

		// 以下はGetChinginDaichoContainerAdapterTZ で使用
		public static double GetTaxExemptionCarfareData(long empId)
		{
			return ChinginDaichoContainerAdapter.GetTaxExemptionCarfareData(empId);
		}

		// NOTE: 以下の2つはChinginDaichoContainerAdapterTZで使用
		public static uint PaymentDateToPaymentMonth(long empId, uint y, uint m, uint d)
		{
			// The employee ID is narrowed to int before forwarding.
			return ChinginDaichoContainerAdapter.PaymentDateToPaymentMonth((int)empId, y, m, d);
		}
		public static int PaymentMonthToMonthKbn(int month)
		{
			return ChinginDaichoContainerAdapter.PaymentMonthToMonthKbn(month);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool CheckOutputBonus(long id, int idx)
		{
			return ChinginDaichoContainerAdapter.CheckOutputBonus(id, idx);
		}
	}
}
