/*
 * Builds and fills wage-ledger containers for a list of employees. GenerateInitialData creates one
 * ledger per ID with twelve salary slots and twelve detail slots, each salary slot marked as not
 * paid. GenerateDaichoData then fills slot nIndex of every ledger from the native accessor, or
 * appends and fills bonus entries. The public entry points call internal loaders and rethrow any
 * failure as SystemException with the original error as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Obtato.Kyuyo.DataContract;
using System.Diagnostics.Contracts;

//
//	責) KyuyoChinginDaichoContainerDataクラスのデータをC#→CLIへ転送したり、CLI→C#へ転送したりするAdapter
//


public static partial class ChinginDaichoContainerAdapter
{
	// IGetChinginDaichoContainerAdapter で使用
	private static void GenerateInitialData(
		ChinginDaichoContainerData data,
		List<long> employeeIdList)
	{
		for (int i = 0; i < employeeIdList.Count; ++i)
		{
			var daicho = new 従業員賃金台帳();
			// Twelve slots, indexes 0 to 11, which are the positions GenerateDaichoData writes
			// through nIndex in the salary path.
			for (uint yearIdx = 0; 12 > yearIdx; ++yearIdx)
			{
				var shikyuu = new 給与手当等支給();
				shikyuu.Is支給対象 = false;
				daicho.給与手当等支給リスト.Add(shikyuu);
				daicho.給与手当等支給明細リスト.Add(new 給与賞与等明細());
			}
			daicho.従業員ID = employeeIdList[i];

			data.従業員賃金台帳リスト.Add(daicho);
		}
	}

	// IGetChinginDaichoContainerAdapter で使用
	private unsafe static void
	GenerateDaichoData(
		ChinginDaichoContainerData containerData,
		int nIndex,
		SorcererAccessor* sorcererAccessor,
		CLIProgressUnitKeyRec* pProgKey,
		[MarshalAs(UnmanagedType.U1)] bool doAsKyuyo)
	{
		int count = containerData.従業員賃金台帳リスト.Count;
		for (int i = 0; i < count; ++i)
		{
			var daicho = containerData.従業員賃金台帳リスト[i];
			// Points the accessor at this employee before the Fill calls read from it.
			ObtatoKyuyoSystemLogic.SetSorcererIndex(sorcererAccessor, (int)daicho.従業員ID);
			if (doAsKyuyo)
			{
				Fill給与手当等支給(daicho.給与手当等支給リスト[nIndex], sorcererAccessor, (int)daicho.従業員ID, pProgKey);
				Fill給与手当等支給明細(daicho.給与手当等支給明細リスト[nIndex], sorcererAccessor, (int)daicho.従業員ID, pProgKey);
			}
			else
			{
				// The new entry is appended and then filled at nIndex. Only when nIndex equals the
				// list's count before the append is the new entry the one that gets filled, so
				// bonus passes run with nIndex 0, 1, 2 in order.
				daicho.賞与等リスト.Add(new 賞与等());
				Fill賞与等(daicho.賞与等リスト[nIndex], sorcererAccessor, (int)daicho.従業員ID, pProgKey);
				daicho.賞与等明細リスト.Add(new 給与賞与等明細());
				Fill賞与等明細(daicho.賞与等明細リスト[nIndex], sorcererAccessor, (int)daicho.従業員ID, pProgKey);
			}
		}
	}

	// 賃金台帳の獲得
	public static ChinginDaichoContainerData GetChinginDaichoContainerData(List<long> employeeIdList)
	{
		try
		{
			return GetChinginDaichoContainerDataInternal(employeeIdList);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
	}

	// 非課税となる通勤手当の差額の獲得
	public static double GetTaxExemptionCarfareData(long empId)
	{
		try
		{
			return GetTaxExemptionCarfareDataInternal(empId);
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
	}
}
