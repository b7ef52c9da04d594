// Stand-in for the native half of the year-end adjustment adapters of Obtato.Kyuyo.MainUnit.BizAdapter
// (the engine ObtatoKyuyoSystemLogic's year-end tables; held by no part). Each employee's declarations,
// amounts and slips are records of the stand-in's store (EngineStore) under the employee id: a held
// employee without one gets an empty one, an employee not held is the engine's NO_DATA failure. The
// company's forms are records under "". The store keeps one year's data, so years select nothing.
//
// The year-end calculations apply the rules of YearEndRules: pay after the employment income
// deduction, the annual tax, the spouse form's calculation, the annual calculation (which stores each
// employee's summary and status), the adjustment (which records the settlement in the status) and
// the statutory totals, summed over the held employees' slips. The taxable pay that QueryTaxPayAmount
// reports is each employee's held pay of the year (YearEndRules.TaxablePay).
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;

public static partial class TaxCalculationAdapter
{
	// Every employee asked must be held before any is calculated.
	private static CalculateAnnualIncomeResult CalculateInternal(List<long> employeeIDs)
	{
		employeeIDs.Select(id => EngineStore.Employee(id)).ToList().ForEach(YearEndRules.CalculateAnnual);
		return CalculateAnnualIncomeResult.Succeed;
	}

	private static decimal CalculateNenzeiGakuInternal(decimal 差引課税給与所得金額)
	{
		return YearEndRules.Nenzeigaku(差引課税給与所得金額);
	}

	private static decimal CalculateKyuyoShotokuKojogoKingakuInternal(decimal 課税支給合計金額)
	{
		return YearEndRules.KyuyoShotoku(課税支給合計金額);
	}

	private static bool QueryTaxPayAmountInternal(List<long> employeeIDs, List<decimal> payAmountList)
	{
		foreach (long id in employeeIDs)
		{
			EngineStore.Employee(id);
			payAmountList.Add(YearEndRules.TaxablePay(EngineStore.Find<PaymentSummaryData>(id)));
		}
		return true;
	}
}

public static partial class AdjustTaxAdapter
{
	// Each employee's over- or under-payment is settled as asked: the status records how, and for
	// cash on which day.
	private static AdjustTaxResultContainerData AdjustTaxInternal(AdjustTaxParamContainerData containerData)
	{
		var employees = containerData.精算対象従業員リスト.Select(p => new { Param = p, Employee = EngineStore.Employee(p.従業員ID) }).ToList();
		foreach (var settled in employees)
		{
			EmployeeNenchoStatusData status = settled.Employee.NenchoStatus;
			status.Has精算が行われた = true;
			status.精算形態 = settled.Param.精算方法 == 精算Param.精算方法Type.給与精算 ? AdjustmentType.給与精算
				: settled.Param.精算方法 == 精算Param.精算方法Type.賞与精算 ? AdjustmentType.賞与精算 : AdjustmentType.現金精算;
			status.現金精算日 = status.精算形態 == AdjustmentType.現金精算 ? containerData.現金精算支給日 : DateTime.MinValue;
			EngineStore.Save(settled.Employee.EmployeeID, settled.Employee);
		}
		return new AdjustTaxResultContainerData
		{
			AdjustTaxResult = employees.Count == 0
				? AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_NO_TARGET
				: AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_SUCCEEDED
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
	// The salary totals over the slips of the held employees paid in the year: how many, how many
	// with no tax, their pay and their tax; the rest of the form as held.
	private static HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyoInternal()
	{
		HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type totals = GetHouteiChoshoGokeiHyoContainerDataInternal().給与所得の源泉徴収票合計表;
		totals.集計対象従業員IDs = new List<long>();
		totals.俸給_給与_賞与等の総額_人員 = totals.俸給_給与_賞与等の総額_源泉徴収税額のない者 = 0;
		totals.俸給_給与_賞与等の総額_支払金額 = totals.俸給_給与_賞与等の総額_源泉徴収税額 = 0m;
		foreach (PortalEmployeeContainerData employee in EngineStore.FindAll<PortalEmployeeContainerData>().OrderBy(e => e.EmployeeID))
		{
			PaymentSummaryData pay = EngineStore.Find<PaymentSummaryData>(employee.EmployeeID);
			decimal paid = YearEndRules.TaxablePay(pay);
			if (paid == 0m)
			{
				continue;
			}
			decimal tax = YearEndRules.SlipTax(employee, pay);
			totals.集計対象従業員IDs.Add(employee.EmployeeID);
			totals.俸給_給与_賞与等の総額_人員++;
			totals.俸給_給与_賞与等の総額_源泉徴収税額のない者 += tax == 0m ? 1 : 0;
			totals.俸給_給与_賞与等の総額_支払金額 += paid;
			totals.俸給_給与_賞与等の総額_源泉徴収税額 += tax;
		}
		return totals;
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

		// Through the engine's record and back, as the native half does around its calculation.
		private static unsafe KihaishoKojoShinkokushoContainerData CalcContainerDataInternal(ref KihaishoKojoShinkokushoContainerData container)
		{
			KihaishoKojoBizData bizData = new KihaishoKojoBizData();
			FillBizData(ref container, &bizData);
			YearEndRules.Calculate(&bizData);
			FillContainerData(&bizData, ref container);
			return container;
		}

		// The employee's held form (a new one of the company's year if none is) calculated and stored,
		// as the annual calculation does.
		internal static KihaishoKojoShinkokushoContainerData CalculateHeld(long empId)
		{
			KihaishoKojoShinkokushoContainerData container = GetContainerDataInternal(CommonMasterContainerAdapter.GetNenchoNendoInternal(), (int)empId);
			CalcContainerDataInternal(ref container);
			EngineStore.Save(empId, container);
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
