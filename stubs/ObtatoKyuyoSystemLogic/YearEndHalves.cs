// Stand-in for the native half of the year-end adjustment adapters of Obtato.Kyuyo.MainUnit.BizAdapter
// (the engine ObtatoKyuyoSystemLogic's year-end tables; held by no part). Each employee's declarations,
// amounts and slips are records of the stand-in's store (EngineStore) under the employee id: a held
// employee without one gets an empty one, an employee not held is the engine's NO_DATA failure. The
// company's forms are records under "". The store keeps one year's data, so years select nothing.
//
// The engine's calculations are not rebuilt: the stand-in computes no payroll or tax rules. The annual
// calculation and the adjustment answer as the contract does when the main unit could not run them
// (ErrorByWindowDisabled, YEND_WINDOW_DISABLED); the tax tables and the taxable pay are what the store
// holds under "年税額/<amount>", "給与所得控除後の金額/<amount>" and "課税支給額/<employee id>"; the
// spouse deduction comes back with an empty calculation; the summaries and totals are the held ones.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;

public static partial class TaxCalculationAdapter
{
	private static CalculateAnnualIncomeResult CalculateInternal(List<long> employeeIDs)
	{
		employeeIDs.ForEach(id => EngineStore.Employee(id));
		return CalculateAnnualIncomeResult.ErrorByWindowDisabled;
	}

	private static decimal Table(string table, decimal amount)
	{
		return EngineStore.Get<decimal?>(table + "/" + amount.ToString("0.####", CultureInfo.InvariantCulture)).Value;
	}

	private static decimal CalculateNenzeiGakuInternal(decimal 差引課税給与所得金額)
	{
		return Table("年税額", 差引課税給与所得金額);
	}

	private static decimal CalculateKyuyoShotokuKojogoKingakuInternal(decimal 課税支給合計金額)
	{
		return Table("給与所得控除後の金額", 課税支給合計金額);
	}

	private static bool QueryTaxPayAmountInternal(List<long> employeeIDs, List<decimal> payAmountList)
	{
		foreach (long id in employeeIDs)
		{
			EngineStore.Employee(id);
			decimal? amount = EngineStore.Find<decimal?>("課税支給額/" + id);
			if (amount == null)
			{
				return false;
			}
			payAmountList.Add(amount.Value);
		}
		return true;
	}
}

public static partial class AdjustTaxAdapter
{
	private static AdjustTaxResultContainerData AdjustTaxInternal(AdjustTaxParamContainerData containerData)
	{
		containerData.精算対象従業員リスト.ForEach(p => EngineStore.Employee(p.従業員ID));
		return new AdjustTaxResultContainerData
		{
			AdjustTaxResult = containerData.精算対象従業員リスト.Count == 0
				? AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_NO_TARGET
				: AdjustTaxResultContainerData.AdjustTaxResultType.YEND_WINDOW_DISABLED
		};
	}

	// No payroll run is held, so none is closed: an employee's record says what is locked.
	private static LockStatusContainerData GetLockStatusContainerDataInternal(List<long> employeeIds)
	{
		var container = new LockStatusContainerData();
		employeeIds.ForEach(id => container.ロック情報リスト.Add(EngineStore.ForEmployee(id, () => new ロック情報Type { 従業員ID = id })));
		return container;
	}

	private static AdjustTaxInfoContainerData GetAdjustTaxInfoContainerDataInternal()
	{
		return EngineStore.Find<AdjustTaxInfoContainerData>("") ?? new AdjustTaxInfoContainerData { 年調精算情報 = new 年調精算情報Type() };
	}
}

public static partial class NenchoSummaryAdapter
{
	private static NenchoSummaryContainerData GetNenchoSummaryContainerDataInternal(List<long> employeeIdList, int year)
	{
		var container = new NenchoSummaryContainerData();
		employeeIdList.ForEach(id => container.年調集計情報リスト.Add(EngineStore.ForEmployee(id, () => new NenchoSummaryData { 従業員ID = id })));
		return container;
	}
}

public static partial class PaymentSummaryAdapter
{
	private static PaymentSummaryContainerData GetPaymentSummaryContainerDataInternal(List<long> employeeIdList, int year)
	{
		var container = new PaymentSummaryContainerData();
		employeeIdList.ForEach(id => container.支給情報リスト.Add(EngineStore.ForEmployee(id, () => new PaymentSummaryData
		{
			従業員ID = id,
			Salary = new 支給情報(),
			Bonus = new 支給情報(),
			PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
		})));
		return container;
	}

	private static void SetPaymentSummaryContainerDataInternal(PaymentSummaryContainerData summaryContainer, int year)
	{
		summaryContainer.支給情報リスト.ForEach(d => EngineStore.SaveForEmployee(d.従業員ID, d));
	}
}

public static partial class HouteiChoshoGokeiHyoAdapter
{
	private static HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyoInternal()
	{
		EngineStore.Get<HouteiChoshoGokeiHyoContainerData>("");
		return GetHouteiChoshoGokeiHyoContainerDataInternal().給与所得の源泉徴収票合計表;
	}

	// The engine reads all six forms out of one record: every part is there, empty when nothing was entered,
	// and a remark never entered is the empty text of its zeroed field.
	private static HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerDataInternal()
	{
		var data = EngineStore.Find<HouteiChoshoGokeiHyoContainerData>("") ?? new HouteiChoshoGokeiHyoContainerData();
		data.全般 = data.全般 ?? new HouteiChoshoGokeiHyoContainerData.全般Type();
		data.給与所得の源泉徴収票合計表 = data.給与所得の源泉徴収票合計表 ?? new HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type();
		data.退職所得の源泉徴収票合計表 = data.退職所得の源泉徴収票合計表 ?? new HouteiChoshoGokeiHyoContainerData.退職所得の源泉徴収票合計表Type();
		data.報酬_料金_契約金及び賞金の支払調書合計表 = data.報酬_料金_契約金及び賞金の支払調書合計表 ?? new HouteiChoshoGokeiHyoContainerData.報酬_料金_契約金及び賞金の支払調書合計表Type();
		data.不動産の使用料等の支払調書合計表 = data.不動産の使用料等の支払調書合計表 ?? new HouteiChoshoGokeiHyoContainerData.不動産の使用料等の支払調書合計表Type();
		data.不動産等の譲受けの対価の支払調書合計表 = data.不動産等の譲受けの対価の支払調書合計表 ?? new HouteiChoshoGokeiHyoContainerData.不動産等の譲受けの対価の支払調書合計表Type();
		data.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表 = data.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表 ?? new HouteiChoshoGokeiHyoContainerData.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type();
		data.給与所得の源泉徴収票合計表.摘要 = data.給与所得の源泉徴収票合計表.摘要 ?? string.Empty;
		data.退職所得の源泉徴収票合計表.摘要 = data.退職所得の源泉徴収票合計表.摘要 ?? string.Empty;
		data.報酬_料金_契約金及び賞金の支払調書合計表.摘要 = data.報酬_料金_契約金及び賞金の支払調書合計表.摘要 ?? string.Empty;
		data.不動産の使用料等の支払調書合計表.摘要 = data.不動産の使用料等の支払調書合計表.摘要 ?? string.Empty;
		data.不動産等の譲受けの対価の支払調書合計表.摘要 = data.不動産等の譲受けの対価の支払調書合計表.摘要 ?? string.Empty;
		data.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表.摘要 = data.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表.摘要 ?? string.Empty;
		return data;
	}

	private static void SetHouteiChoshoGokeiHyoContainerDataInternal(HouteiChoshoGokeiHyoContainerData containerData)
	{
		EngineStore.Save("", containerData);
	}

	private static HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerDataInternal()
	{
		return EngineStore.Find<HouteiChoshoGokeiHyoUchiwakeContainerData>("") ?? new HouteiChoshoGokeiHyoUchiwakeContainerData();
	}
}

public static partial class KyuyoShiharaiSokatsuhyoAdapter
{
	// One summary sheet for each choice of whether small payments are included.
	private static KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerDataInternal(bool includeLittlePay)
	{
		return EngineStore.Find<KyuyoShiharaiSokatsuhyoContainer>(includeLittlePay) ?? new KyuyoShiharaiSokatsuhyoContainer
		{
			給与支払報告書_総括表基本項目 = new 給与支払報告書_総括表基本項目Type(),
			給与支払報告書_総括表項目List = new List<給与支払報告書_総括表項目>(),
		};
	}
}

public static partial class WithholdingDataAdapter
{
	private static WithholdingDataContainerData GetWithholdingDataContainerDataInternal()
	{
		return EngineStore.Find<WithholdingDataContainerData>("") ?? new WithholdingDataContainerData();
	}

	private static bool SetWithholdingDataContainerDataInternal(WithholdingDataContainerData data)
	{
		EngineStore.Save("", data);
		return true;
	}
}

// PC desk data and other salary payers are kept per employee and year ("<employee id>/<year>").
public static partial class PCDeskRenkeiDataAdapter
{
	private static List<PCDeskRenkeiData> GetPCDeskRenkeiDataListInternal()
	{
		return EngineStore.FindAll<PCDeskRenkeiData>();
	}

	private static bool SetPCDeskRenkeDataInternal(PCDeskRenkeiData pcDeskRenkeiData)
	{
		EngineStore.Employee(pcDeskRenkeiData.EmployeeID);
		EngineStore.Save(pcDeskRenkeiData.EmployeeID + "/" + pcDeskRenkeiData.NenchoNendo, pcDeskRenkeiData);
		return true;
	}

	private static PCDeskRenkeiData GetPCDeskRenkeiDataByIdYearInternal(int empId, int year)
	{
		EngineStore.Employee(empId);
		// An employee with no PC desk data yet gets an empty record of the year, as the engine's
		// year table has a row for every employee.
		return EngineStore.Find<PCDeskRenkeiData>(empId + "/" + year) ?? new PCDeskRenkeiData { EmployeeID = empId, NenchoNendo = year };
	}
}

public static partial class OtherSalaryPayerDataAdapter
{
	private static OtherSalaryPayerData GetOtherSalaryPayerDataInternal(int empId, int year)
	{
		EngineStore.Employee(empId);
		return EngineStore.Find<OtherSalaryPayerData>(empId + "/" + year) ?? new OtherSalaryPayerData { EmployeeID = empId, NenchoNendo = year };
	}

	private static bool SetOtherSalaryPayerDataInternal(OtherSalaryPayerData data)
	{
		EngineStore.Employee(data.EmployeeID);
		EngineStore.Save(data.EmployeeID + "/" + data.NenchoNendo, data);
		return true;
	}
}

// Export history: each record under its sequence number, the next one given on append.
public static partial class PCDeskExportRecordTableAdapter
{
	private static List<PCDeskExportRecordData> GetInternal(uint employeeId)
	{
		return EngineStore.FindAll<PCDeskExportRecordData>().Where(r => r.EmployeeID == employeeId).ToList();
	}

	private static bool AppendInternal(PCDeskExportRecordData src)
	{
		src.Sequence = EngineStore.FindAll<PCDeskExportRecordData>().Select(r => r.Sequence).DefaultIfEmpty(0).Max() + 1;
		EngineStore.Save(src.Sequence, src);
		return true;
	}

	private static bool DeleteInternal(int sequence)
	{
		return EngineStore.Remove<PCDeskExportRecordData>(sequence);
	}
}

// The general table of doubles, one value under each table, row and column of a target table.
public static partial class R2KaihiHanyoAdapter
{
	private static string Key(long targetTableId, long tableId, long rowId, long colId)
	{
		return targetTableId + "/" + tableId + "/" + rowId + "/" + colId;
	}

	private static Double? GetDoubleInternal(long targetTableId, long tableId, long rowId, long colId)
	{
		return EngineStore.Find<double?>(Key(targetTableId, tableId, rowId, colId));
	}

	private static bool SetDoubleInternal(long targetTableId, long tableId, long rowId, long colId, double value)
	{
		EngineStore.Save(Key(targetTableId, tableId, rowId, colId), value);
		return true;
	}

	// A value that is not held is already deleted.
	private static bool DeleteInternal(long targetTableId, long tableId, long rowId, long colId)
	{
		EngineStore.Remove<double>(Key(targetTableId, tableId, rowId, colId));
		return true;
	}
}

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
	public static partial class FuyoKojoShinkokushoContainerAdapter
	{
		private static FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerDataInternal(int empId)
		{
			// An employee with no declaration yet gets every part of the form empty, as the engine fills them.
			return EngineStore.ForEmployee(empId, () => new FuyoKojoShinkokushoContainerData
			{
				EmployeeID = empId,
				PersonalInfo = new FuyoKojoShinkokushoContainerData.PersonalInfoData(),
				SpouseInfo = new FuyoKojoShinkokushoContainerData.SpouseInfoData(),
				Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>(),
				IaaDependentInfo = new FuyoKojoShinkokushoContainerData.IaaDependentInfoData(),
				DepRetirements = new List<FuyoKojoShinkokushoContainerData.DepRetirementData>(),
			});
		}

		private static FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListDataInternal(List<long> employeeIdList)
		{
			var container = new FuyoKojoShinkokushoContainerListData();
			employeeIdList.ForEach(id => container.扶養控除申告書List.Add(GetFuyoKojoShinkokushoContainerDataInternal((int)id)));
			return container;
		}

		// Saved as given: 0.
		private static int SetFuyoKojoShinkokushoContainerDataInternal(ref FuyoKojoShinkokushoContainerData containerData, bool forceSave)
		{
			EngineStore.SaveForEmployee(containerData.EmployeeID, containerData);
			return 0;
		}

		private static KihaishoState IsKihaishoKojoInputInternal(int year, int empId)
		{
			EngineStore.Employee(empId);
			KihaishoKojoShinkokushoContainerData kihaisho = EngineStore.Find<KihaishoKojoShinkokushoContainerData>(empId);
			return new KihaishoState
			{
				IsInput = kihaisho != null,
				IsDoitsuSeikeiMate = kihaisho != null && kihaisho.calc != null && kihaisho.calc.Is同一生計配偶者,
			};
		}
	}

	public static partial class HaigushaKojoShinkokushoContainerAdapter
	{
		private static KihaishoKojoShinkokushoContainerData GetContainerDataInternal(int year, int empId)
		{
			return EngineStore.ForEmployee(empId, () => new KihaishoKojoShinkokushoContainerData { Year = year, EmployeeID = empId });
		}

		private static void SetContainerDataInternal(int year, ref KihaishoKojoShinkokushoContainerData container)
		{
			EngineStore.SaveForEmployee(container.EmployeeID, container);
		}

		// Through the engine's record and back, as the native half does around its calculation; the
		// stand-in calculates nothing, so the calculation block comes back empty.
		private static unsafe KihaishoKojoShinkokushoContainerData CalcContainerDataInternal(ref KihaishoKojoShinkokushoContainerData container)
		{
			KihaishoKojoBizData bizData = new KihaishoKojoBizData();
			FillBizData(ref container, &bizData);
			FillContainerData(&bizData, ref container);
			return container;
		}
	}

	// The declaration has no employee id: it is saved for the employee last read, as the engine's
	// employee cursor points.
	public static partial class HokenryoKojoShinkokushoContainerAdapter
	{
		private static long cursorEmployeeId = -1;

		private static HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerDataInternal(int year, int empId)
		{
			HokenryoKojoShinkokushoContainerData container = EngineStore.ForEmployee(empId, () => new HokenryoKojoShinkokushoContainerData());
			cursorEmployeeId = empId;
			return container;
		}

		private static void SetHokenryoKojoShinkokushoContainerDataInternal(int year, ref HokenryoKojoShinkokushoContainerData containerData)
		{
			EngineStore.SaveForEmployee(cursorEmployeeId, containerData);
		}
	}

	public static partial class JutakuLoanShinkokushoAdapter
	{
		private static JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerDataInternal(int year, int empId)
		{
			return EngineStore.ForEmployee(empId, () => new JutakuLoanShinkokushoContainerData
			{
				EmployeeID = empId,
				JutakuLoanData = new JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData()
			});
		}

		private static void SetJutakuLoanShinkokushoContainerDataInternal(int year, ref JutakuLoanShinkokushoContainerData containerData)
		{
			EngineStore.SaveForEmployee(containerData.EmployeeID, containerData);
		}
	}

	public partial class GensenChoshuContainerAdapter
	{
		// The slip's target employees: the contract carries no members.
		private static GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesDataInternal(int year)
		{
			return new GensenChoshuhyoEmployees();
		}

		private static GensenChoshuhyoContainerData GetGensenChoshuhyoContainerDataInternal(int year, List<long> employeeIds)
		{
			var container = new GensenChoshuhyoContainerData();
			employeeIds.ForEach(id => container.源泉徴収票情報List.Add(GetGensenChoshuhyoContainerDataOfEmployeeInternal(id)));
			return container;
		}

		private static GensenChoshuhyoInfoData GetGensenChoshuhyoContainerDataOfEmployeeInternal(long employeeId)
		{
			return EngineStore.ForEmployee(employeeId, () => new GensenChoshuhyoInfoData { 従業員ID = employeeId });
		}

		private static void SetGensenChoshuhyoContainerDataInternal(GensenChoshuhyoContainerData containerData)
		{
			containerData.源泉徴収票情報List.ForEach(info => EngineStore.SaveForEmployee(info.従業員ID, info));
		}
	}
}
