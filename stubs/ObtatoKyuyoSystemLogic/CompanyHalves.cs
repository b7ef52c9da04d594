// Stand-in for the native half of the company-wide adapters of Obtato.Kyuyo.MainUnit.BizAdapter (the
// engine ObtatoKyuyoSystemLogic's company, label and user tables; held by no part). Each is one
// record of the stand-in's store (EngineStore) under the key "": the common master (which a company
// must have), the label filters and colours, the local governments, the login user.
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;

public static partial class CommonMasterContainerAdapter
{
	private static CommonMasterContainerData Common
	{
		get
		{
			CommonMasterContainerData common = EngineStore.Get<CommonMasterContainerData>("");
			// The engine's company record always holds the corporate number, empty until one is entered.
			if (common.CompanyMyNumberInfo == null)
			{
				common.CompanyMyNumberInfo = new CommonMasterContainerData.CompanyMyNumberInfoType { 法人番号 = string.Empty };
			}
			return common;
		}
	}

	private static CommonMasterContainerData GetCommonMasterContainerDataInternal()
	{
		return Common;
	}

	private static CommonMasterContainerData.CompanyInfoData GetCompanyInfoDataInternal()
	{
		return Common.CompanyInfo;
	}

	private static void SetCompanyInfoDataInternal(CommonMasterContainerData.CompanyInfoData companyInfoData)
	{
		CommonMasterContainerData common = Common;
		common.CompanyInfo = companyInfoData;
		EngineStore.Save("", common);
	}

	private static CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccountInternal()
	{
		return Common.ResidentTaxBudgetAccountInfo;
	}

	private static void SetResidentTaxBudgetAccountInternal(CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount)
	{
		CommonMasterContainerData common = Common;
		common.ResidentTaxBudgetAccountInfo = rtbAccount;
		EngineStore.Save("", common);
	}

	private static CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfoInternal()
	{
		return Common.CompanyMyNumberInfo;
	}

	private static CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoDataInternal()
	{
		return Common.部門;
	}

	private static CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoDataInternal()
	{
		return Common.BudgetAccountInfo;
	}

	private static CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoDataInternal()
	{
		return Common.SimeGroupInfo;
	}

	private static int GetNenchoNendoInternal()
	{
		return (int)Common.処理中年調年度;
	}

	private static CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleDataInternal()
	{
		return Common.給与規定;
	}

	private static void SetCalculationRangeInternal(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
	{
		CommonMasterContainerData common = Common;
		common.給与規定.集計範囲 = range;
		EngineStore.Save("", common);
	}

	// The child departments of the department the table record names, from the held department tree.
	private static unsafe void GenerateChildDepartmentData(CommonMasterContainerData.DepartmentInfoData deptData, DepartmentTableData* pDeptData)
	{
		CommonMasterContainerData.DepartmentInfoData held = FindDepartment(Common.部門, pDeptData->id);
		deptData.子部門 = held == null || held.子部門 == null ? new List<CommonMasterContainerData.DepartmentInfoData>() : held.子部門;
	}

	private static CommonMasterContainerData.DepartmentInfoData FindDepartment(CommonMasterContainerData.DepartmentInfoData department, long id)
	{
		if (department == null || department.ID == id)
		{
			return department;
		}
		return (department.子部門 ?? new List<CommonMasterContainerData.DepartmentInfoData>())
			.Select(child => FindDepartment(child, id)).FirstOrDefault(found => found != null);
	}
}

public static partial class ShinkokushoCommonMasterAdapter
{
	private static ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerDataInternal()
	{
		return EngineStore.Find<ShinkokushoCommonMasterContainerData>("")
			?? new ShinkokushoCommonMasterContainerData { LocalGovInfos = new List<ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData>() };
	}
}

public static partial class NenchoLabelColorAdapter
{
	private static LabelColorContainerData GetLabelColorContainerDataInternal()
	{
		return EngineStore.Find<LabelColorContainerData>("")
			?? new LabelColorContainerData { LabelColors = new List<LabelColorContainerData.LabelColorData>() };
	}
}

// The label filters are one record; a condition or item saved with no id (0 or less) gets the next one.
public static partial class LabelFilterContainerAdapter
{
	private static LabelFilterContainerData GetLabelFilterContainerDataInternal()
	{
		LabelFilterContainerData filters = EngineStore.Find<LabelFilterContainerData>("") ?? new LabelFilterContainerData();
		filters.FilteringConditions = filters.FilteringConditions ?? new List<LabelFilterContainerData.FilteringConditionData>();
		return filters;
	}

	private static IEnumerable<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData> Items(LabelFilterContainerData filters)
	{
		return filters.FilteringConditions.SelectMany(c => c.FilteringItems ?? new List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>());
	}

	private static LabelFilterContainerData.FilteringConditionData GetFilteringConditionDataInternal(int lConditionId)
	{
		return GetLabelFilterContainerDataInternal().FilteringConditions.FirstOrDefault(c => c.ID == lConditionId)
			?? throw EngineStore.NoData("FilteringConditionData", lConditionId);
	}

	private static LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionItemDataInternal(int lItemId)
	{
		return Items(GetLabelFilterContainerDataInternal()).FirstOrDefault(i => i.ItemID == lItemId)
			?? throw EngineStore.NoData("FilteringConditionAttachedItemData", lItemId);
	}

	private static void SetFilteringConditionDataInternal(ref LabelFilterContainerData.FilteringConditionData refCondition)
	{
		LabelFilterContainerData filters = GetLabelFilterContainerDataInternal();
		if (refCondition.ID <= 0)
		{
			refCondition.ID = filters.FilteringConditions.Select(c => c.ID).DefaultIfEmpty(0).Max() + 1;
		}
		long id = refCondition.ID;
		filters.FilteringConditions.RemoveAll(c => c.ID == id);
		filters.FilteringConditions.Add(refCondition);
		EngineStore.Save("", filters);
	}

	// An item belongs to the condition its ID names.
	private static void SetFilteringConditionItemDataInternal(ref LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData refItem)
	{
		LabelFilterContainerData filters = GetLabelFilterContainerDataInternal();
		long conditionId = refItem.ID;
		LabelFilterContainerData.FilteringConditionData condition = filters.FilteringConditions.FirstOrDefault(c => c.ID == conditionId)
			?? throw EngineStore.NoData("FilteringConditionData", conditionId);
		if (refItem.ItemID <= 0)
		{
			refItem.ItemID = Items(filters).Select(i => i.ItemID).DefaultIfEmpty(0).Max() + 1;
		}
		long itemId = refItem.ItemID;
		condition.FilteringItems = condition.FilteringItems ?? new List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>();
		condition.FilteringItems.RemoveAll(i => i.ItemID == itemId);
		condition.FilteringItems.Add(refItem);
		EngineStore.Save("", filters);
	}

	private static void RemoveFilteringConditionDataInternal(int lConditionId)
	{
		LabelFilterContainerData filters = GetLabelFilterContainerDataInternal();
		if (filters.FilteringConditions.RemoveAll(c => c.ID == lConditionId) == 0)
		{
			throw EngineStore.NoData("FilteringConditionData", lConditionId);
		}
		EngineStore.Save("", filters);
	}

	private static void RemoveFilteringConditionItemDataInternal(int lItemId)
	{
		LabelFilterContainerData filters = GetLabelFilterContainerDataInternal();
		int removed = filters.FilteringConditions.Sum(c => c.FilteringItems == null ? 0 : c.FilteringItems.RemoveAll(i => i.ItemID == lItemId));
		if (removed == 0)
		{
			throw EngineStore.NoData("FilteringConditionAttachedItemData", lItemId);
		}
		EngineStore.Save("", filters);
	}
}

public static partial class UserAdapter
{
	// With no user record held, the user may not handle My Numbers.
	private static UserInformationData GetLoginUserInfoInternal()
	{
		return EngineStore.Find<UserInformationData>("") ?? new UserInformationData();
	}
}

public static partial class DefaultFolderPathAdapter
{
	// The data folder is the one the stand-in's setting names.
	private static string GetDefaultFolderInternal()
	{
		return EngineStore.Folder;
	}
}
