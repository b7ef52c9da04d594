// Stand-in for the native half of the payroll-run adapters of Obtato.Kyuyo.MainUnit.BizAdapter (the
// engine ObtatoKyuyoSystemLogic's monthly payroll and bonus runs; held by no part). The stand-in keeps
// no runs: each employee's wage ledger (従業員賃金台帳) and attendance (勤怠情報) are records of the
// stand-in's store (EngineStore) under the employee id, given in place of the blank ones the adapters
// lay out; the Fill routines, which the engine calls for each run it walks, copy from those records.
// The payment-month rules of the closing groups are not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;

public static partial class ChinginDaichoContainerAdapter
{
	private static ChinginDaichoContainerData GetChinginDaichoContainerDataInternal(List<long> employeeIdList)
	{
		var data = new ChinginDaichoContainerData();
		GenerateInitialData(data, employeeIdList);
		for (int i = 0; i < employeeIdList.Count; ++i)
		{
			data.従業員賃金台帳リスト[i] = EngineStore.Find<従業員賃金台帳>(employeeIdList[i]) ?? data.従業員賃金台帳リスト[i];
		}
		return data;
	}

	// The difference the wage ledger gives for the tax-exempt commuting allowance: the held one.
	private static double GetTaxExemptionCarfareDataInternal(long empId)
	{
		return decimal.ToDouble(EngineStore.Get<TaxExemptionCarfareData>(empId).非課税となる通勤手当の差額);
	}

	private static 従業員賃金台帳 Ledger(int empId)
	{
		return EngineStore.Get<従業員賃金台帳>(empId);
	}

	private static unsafe void Fill給与手当等支給(給与手当等支給 to, SorcererAccessor* sorcererAccessor, int empId, CLIProgressUnitKeyRec* pProgKey)
	{
		EngineStore.CopyInto(Ledger(empId).給与手当等支給リスト[pProgKey->index], to);
	}

	private static unsafe void Fill給与手当等支給明細(給与賞与等明細 to, SorcererAccessor* sorcererAccessor, int empId, CLIProgressUnitKeyRec* pProgKey)
	{
		EngineStore.CopyInto(Ledger(empId).給与手当等支給明細リスト[pProgKey->index], to);
	}

	private static unsafe void Fill賞与等(賞与等 to, SorcererAccessor* sorcererAccessor, int empId, CLIProgressUnitKeyRec* pProgKey)
	{
		EngineStore.CopyInto(Ledger(empId).賞与等リスト[pProgKey->index], to);
	}

	private static unsafe void Fill賞与等明細(給与賞与等明細 to, SorcererAccessor* sorcererAccessor, int empId, CLIProgressUnitKeyRec* pProgKey)
	{
		EngineStore.CopyInto(Ledger(empId).賞与等明細リスト[pProgKey->index], to);
	}

	// Whether the employee's bonus is calculated: no bonus run is held.
	public static bool QueryCalcBonus(int empId)
	{
		return false;
	}

	// Whether the bonus run at the index is output: no bonus run is held.
	public static bool CheckOutputBonus(long empId, int index)
	{
		return false;
	}

	public static uint PaymentDateToPaymentMonth(int empId, uint year, uint month, uint day)
	{
		throw new NotSupportedException("The stand-in keeps no payment-month rules.");
	}

	public static int PaymentMonthToMonthKbn(int month)
	{
		throw new NotSupportedException("The stand-in keeps no payment-month rules.");
	}
}

public static partial class KintaiSummaryAdapter
{
	private static KintaiSummaryContainerData GetKintaiSummaryContainerDataInternal(List<long> employeeIdList)
	{
		var data = new KintaiSummaryContainerData();
		GenerateInitialData(data, employeeIdList);
		for (int i = 0; i < employeeIdList.Count; ++i)
		{
			data.勤怠情報リスト[i] = EngineStore.Find<勤怠情報>(employeeIdList[i]) ?? data.勤怠情報リスト[i];
		}
		return data;
	}

	private static void Fill有給休暇情報(有給休暇情報 to, int empId)
	{
		EngineStore.CopyInto(EngineStore.Get<勤怠情報>(empId).有給休暇情報, to);
	}

	private static unsafe void Fill勤怠集計情報(勤怠集計情報 to, SorcererAccessor* sorcererAccessor, int empId, CLIProgressUnitKeyRec* pProgKey)
	{
		EngineStore.CopyInto(EngineStore.Get<勤怠情報>(empId).勤怠集計情報リスト[pProgKey->index], to);
	}
}

public partial class MeisaiKomokuContainerAdapter
{
	private static MeisaiKomokuContainerData GetMeisaiKomokuContainerDataInternal()
	{
		return EngineStore.Find<MeisaiKomokuContainerData>("") ?? new MeisaiKomokuContainerData();
	}
}

public static partial class WindowControllAdapter
{
	// Bonus data exists when a held wage ledger has a bonus.
	private static bool DoBonusExist()
	{
		return EngineStore.FindAll<従業員賃金台帳>().Any(l => l.賞与等リスト != null && l.賞与等リスト.Count > 0);
	}
}
