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

	internal static int GetNenchoNendoInternal()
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

// The label filters are one record; a condition saved with no id (0 or less) gets the next one, an
// item keeps the id the year-end program numbers it with. The engine holds the system labels of every
// company: a system code the record lacks is held as a condition with the next id.
public static partial class LabelFilterContainerAdapter
{
	// The system labels the year-end program attaches (FusenBizLogic, part 075), named as it names them.
	private static readonly Dictionary<string, string> SystemLabels = new Dictionary<string, string>
	{
		{ "SL101", "朱記 社員保険料総額 登録金額訂正" },
		{ "SL102", "朱記 過不足該当なし" },
		{ "SL108", "朱記 計算結果修正" },
		{ "SL110", "朱記 控除額入力モレ" },
		{ "SL111", "朱記 一部回数の控除額入力モレ" },
		{ "SL112", "朱記 5年以内の控除適用漏れ" },
		{ "SL113", "朱記 居住年月日該当なし" },
		{ "SL115", "朱記 配偶者の配偶者控除額未入力" },
		{ "SL116", "朱記 配偶者控除適用漏れ" },
		{ "SL119", "朱記 所得金額調整控除誤り（「申告入力」にて所得金額調整控除を入力していない）" },
		{ "SL120", "朱記 総所得500万以内対象者で適用漏れ可能性あり" },
	};

	private static LabelFilterContainerData GetLabelFilterContainerDataInternal()
	{
		LabelFilterContainerData filters = EngineStore.Find<LabelFilterContainerData>("") ?? new LabelFilterContainerData();
		filters.FilteringConditions = filters.FilteringConditions ?? new List<LabelFilterContainerData.FilteringConditionData>();
		foreach (string code in SystemLabels.Keys.OrderBy(c => c).Where(c => !filters.FilteringConditions.Any(h => h.SystemCode == c)).ToList())
		{
			filters.FilteringConditions.Add(new LabelFilterContainerData.FilteringConditionData
			{
				ID = NextConditionId(filters),
				SystemCode = code,
				Kind = LabelFilterContainerData.FilteringConditionData.ConditionKind.SystemLabel,
				Name = SystemLabels[code],
				FilteringItems = new List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>(),
			});
		}
		return filters;
	}

	private static long NextConditionId(LabelFilterContainerData filters)
	{
		return filters.FilteringConditions.Select(c => c.ID).DefaultIfEmpty(0).Max() + 1;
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
			refCondition.ID = NextConditionId(filters);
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
