// Stand-in for the native half of the employee adapters of Obtato.Kyuyo.MainUnit.BizAdapter (the
// engine ObtatoKyuyoSystemLogic's employee table; held by no part). Employees are the
// PortalEmployeeContainerData records of the stand-in's store (EngineStore), one per employee id.
// The store keeps one year's data, so the year arguments select nothing.
using System;
using System.Linq;
using Obtato.Kyuyo.DataContract;

public static partial class PortalEmployeeAdapter
{
	private static PortalEmployeeListContainerData GetPortalEmployeeListContainerDataInternal(Int32 lYear)
	{
		return new PortalEmployeeListContainerData
		{
			PortalEmployeeDatas = EngineStore.FindAll<PortalEmployeeContainerData>().OrderBy(e => e.EmployeeID).ToList()
		};
	}

	private static EmployeeBasicInfoData GetEmployeeBasicInfoDataInternal(Int32 lYear, Int32 lEmpId)
	{
		return EngineStore.Employee(lEmpId).EmployeeBasicInfo;
	}

	private static EmployeeNenchoStatusData GetEmployeeNenchoStatusDataInternal(Int32 lYear, Int32 lEmpId)
	{
		return EngineStore.Employee(lEmpId).NenchoStatus;
	}

	// The employee's record takes what PortalEmployeeConverter writes into the employee table: the
	// year-end adjustment flag.
	private static unsafe void SetPortalEmployeeContainerDataInternal(Int32 lYear, ref PortalEmployeeContainerData refPortalEmpData)
	{
		PortalEmployeeContainerData held = EngineStore.Employee(refPortalEmpData.EmployeeID);
		EmployeeTableData record = new EmployeeTableData();
		PortalEmployeeConverter.FillEmployeeTableData(&record, ref refPortalEmpData);
		held.NenchoStatus.Do年末調整を行う = record.EnableNenmatu != 0;
		EngineStore.Save(held.EmployeeID, held);
	}
}

public static partial class PortalEmployeeConverter
{
	// The working status and the dates the employee table carries.
	private static unsafe void FillEmployeeBasicInfoData(EmployeeBasicInfoData hBasicInfo, EmployeeTableData* refEmployeeTableData, YearEndAdjustmentTableData* refYEndTableData)
	{
		hBasicInfo.就業状況 = EmployeeUtil.CnvToWorkingStatus(refEmployeeTableData->workingCondition);
		hBasicInfo.入社年月日 = ToDate(refEmployeeTableData->hireDate);
		hBasicInfo.退職年月日 = ToDate(refEmployeeTableData->retireDate);
	}

	// The stand-in's year-end record holds amounts only; the statuses are kept in the store.
	private static unsafe void FillEmployeeNenchoStatusData(EmployeeNenchoStatusData hStatus, YearEndAdjustmentTableData* refYEndTableData)
	{
	}

	private static DateTime ToDate(uint yyyymmdd)
	{
		return yyyymmdd == 0 ? DateTime.MinValue : new DateTime((int)(yyyymmdd / 10000), (int)(yyyymmdd / 100 % 100), (int)(yyyymmdd % 100));
	}
}

public static partial class ShinkokushoEmployeeInfoContainerAdapter
{
	private static ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerDataInternal(Int32 lEmpId)
	{
		return EngineStore.ForEmployee(lEmpId, () => new ShinkokushoEmployeeInfoContainerData
		{
			ID = lEmpId,
			// The engine's text fields are empty, not missing, until entered.
			EmployeeShinokushoBaseInfo = new ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData { Address = string.Empty, ZipCode = string.Empty }
		});
	}
}

public static partial class ZenshokuAdapter
{
	private static ZenshokuInfoContainerData GetZenshokuInfoContainerDataInternal(int empId)
	{
		return EngineStore.ForEmployee(empId, () => new ZenshokuInfoContainerData
		{
			EmployeeID = empId,
			EmployeeEntranceInfo = new ZenshokuInfoContainerData.EmployeeEntranceInfoData(),
			PreviousJobInfo = new ZenshokuInfoContainerData.PreviousJobInfoData()
		});
	}

	private static void SetZenshokuInfoContainerDataInternal(ref ZenshokuInfoContainerData containerData)
	{
		EngineStore.SaveForEmployee(containerData.EmployeeID, containerData);
	}
}
