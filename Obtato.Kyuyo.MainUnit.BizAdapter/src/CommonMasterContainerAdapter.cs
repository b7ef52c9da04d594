/*
 * Converts company-wide master data between native records and managed CommonMasterContainerData
 * objects in both directions. The Fill methods read native pointers into managed objects, and the
 * Update methods write managed values back into native buffers. FillCompanyRelatedData builds four
 * sections (company info, resident-tax account, pay rule and corporation number) from one company
 * record and one account record. Each public Get or Set method calls its Internal counterpart and
 * rethrows any exception as SystemException, with a read or write message. The class is static and
 * keeps no state between calls, so calls can come in any order.
 */
using System;
using System.Diagnostics.Contracts;
using Obtato.Kyuyo.DataContract;

//
//	D) CommonMasterContainerクラスのデータをC#→CLIへ転送したり、CLI→C#へ転送したりするAdapter
//
public static partial class CommonMasterContainerAdapter
{
	// メンバ関数の(C#→CLI形)実装部	/////////////////////////////////////////////

	unsafe private static void
		FillCompanyRelatedData(
			CommonMasterContainerData CommonData,
			NenchoCompanyData* pCompanyData,
			ResidentTaxBudgetAccountData* pRtbAccountData)
	{
		// Each section gets a fresh instance, so values already on CommonData are replaced rather
		// than merged.
		CommonData.CompanyInfo = new CommonMasterContainerData.CompanyInfoData();
		// The company info, pay rule and corporation number all come from the same pCompanyData
		// record, so that pointer must stay valid for the whole method.
		FillCompanyData(CommonData.CompanyInfo, pCompanyData);

		CommonData.ResidentTaxBudgetAccountInfo = new CommonMasterContainerData.ResidentTaxBudgetAccount();
		{
			// Same field copy as FillResidentTaxBudgetAccountInfo; keep the two in step.
			var rtbAccount = CommonData.ResidentTaxBudgetAccountInfo;
			rtbAccount.口座ID = pRtbAccountData->id;
			// new String(char*) reads up to the first null char, so the native buffer must contain
			// a terminator within its bounds.
			rtbAccount.金融機関所在地 = new String(pRtbAccountData->bankLocation);
		}

		CommonData.給与規定 = new CommonMasterContainerData.SalaryPaymentRule();
		// The three display and range codes are decoded into enums here; FillPayRuleData lists the
		// mapping for each code.
		FillPayRuleData(CommonData.給与規定, pCompanyData);

		CommonData.CompanyMyNumberInfo = new CommonMasterContainerData.CompanyMyNumberInfoType();
		{
			var myNumberInfo = CommonData.CompanyMyNumberInfo;
			// The corporation number is read as a null-terminated string, the same way
			// FillCompanyMyNumberInfo reads it.
			myNumberInfo.法人番号 = new String(pCompanyData->corporationNum);
			// The key is always copied as 16 bytes from the native buffer.
			myNumberInfo.キー = BizAdapterUtil.UCharArrayToByteArray(pCompanyData->hmc, 16);
		}
	}

	/// <summary>
	/// Writes back the same nineteen string fields that FillCompanyData reads, plus the two flags,
	/// so a Fill followed by an Update leaves the record's values as they were.
	/// </summary>
	unsafe private static void
	UpdateCompanyData(NenchoCompanyData* pCompanyData, CommonMasterContainerData.CompanyInfoData companyInfoData)
	{
		// Each length is the native field size, presumably including the terminator; changing one
		// without the native struct risks overrun or truncation.
		BizAdapterUtil.CopyStringToChar(pCompanyData->companyName, 41, companyInfoData.社名);
		BizAdapterUtil.CopyStringToChar(pCompanyData->companyKana, 31, companyInfoData.社名_フリガナ);
		BizAdapterUtil.CopyStringToChar(pCompanyData->jigyoushuMoku, 21, companyInfoData.事業種目);
		BizAdapterUtil.CopyStringToChar(pCompanyData->postNumber, 11, companyInfoData.郵便番号);
		// Location gets the largest buffer here, 82, the same length later used for the bank
		// location in the resident-tax account.
		BizAdapterUtil.CopyStringToChar(pCompanyData->location, 82, companyInfoData.所在地);
		BizAdapterUtil.CopyStringToChar(pCompanyData->office, 9, companyInfoData.税務署名);
		BizAdapterUtil.CopyStringToChar(pCompanyData->delegatorKana, 21, companyInfoData.代表者氏名_フリガナ);
		BizAdapterUtil.CopyStringToChar(pCompanyData->delegator, 21, companyInfoData.代表者氏名);
		BizAdapterUtil.CopyStringToChar(pCompanyData->delegatorPosition, 15, companyInfoData.代表者役職);
		BizAdapterUtil.CopyStringToChar(pCompanyData->personInCharge, 9, companyInfoData.連絡者_課);
		BizAdapterUtil.CopyStringToChar(pCompanyData->personInSection, 9, companyInfoData.連絡者_係);
		BizAdapterUtil.CopyStringToChar(pCompanyData->personName, 21, companyInfoData.連絡者_氏名);
		BizAdapterUtil.CopyStringToChar(pCompanyData->personKana, 21, companyInfoData.連絡者_フリガナ);
		BizAdapterUtil.CopyStringToChar(pCompanyData->officeNumber, 6, companyInfoData.税務署番号);
		BizAdapterUtil.CopyStringToChar(pCompanyData->referenceNumber, 9, companyInfoData.整理番号);
		BizAdapterUtil.CopyStringToChar(pCompanyData->taxAccountantNumber, 7, companyInfoData.税理士_税理士番号);
		BizAdapterUtil.CopyStringToChar(pCompanyData->taxAccountant, 21, companyInfoData.税理士_氏名);
		BizAdapterUtil.CopyStringToChar(pCompanyData->taxAccountantTel, 14, companyInfoData.税理士_電話番号);
		BizAdapterUtil.CopyStringToChar(pCompanyData->companyTel, 14, companyInfoData.電話番号);

		// Flags are stored as one signed byte each, 1 for true and 0 for false.
		pCompanyData->includeSubmitFlag = (sbyte)(companyInfoData.本店等一括提出有無 ? 1 : 0);
		pCompanyData->  nextYearSendFlag = (sbyte)(companyInfoData.翌年以降送付要否 ? 1 : 0);
	}

	// ここに具体的な実装を定義
	unsafe private static void
		FillCompanyData(CommonMasterContainerData.CompanyInfoData companyInfoData, NenchoCompanyData* pCompanyData)
	{
		// Each string stops at the first null char of its buffer, so a buffer whose first char is
		// null gives an empty string, never null.
		companyInfoData.社名 = new String(pCompanyData->companyName);
		companyInfoData.社名_フリガナ = new String(pCompanyData->companyKana);
		companyInfoData.事業種目 = new String(pCompanyData->jigyoushuMoku);
		companyInfoData.郵便番号 = new String(pCompanyData->postNumber);
		companyInfoData.所在地 = new String(pCompanyData->location);
		companyInfoData.税務署名 = new String(pCompanyData->office);
		companyInfoData.代表者氏名_フリガナ = new String(pCompanyData->delegatorKana);
		companyInfoData.代表者氏名 = new String(pCompanyData->delegator);
		companyInfoData.代表者役職 = new String(pCompanyData->delegatorPosition);
		companyInfoData.連絡者_課 = new String(pCompanyData->personInCharge);
		companyInfoData.連絡者_係 = new String(pCompanyData->personInSection);
		companyInfoData.連絡者_氏名 = new String(pCompanyData->personName);
		companyInfoData.連絡者_フリガナ = new String(pCompanyData->personKana);
		companyInfoData.税務署番号 = new String(pCompanyData->officeNumber);
		companyInfoData.整理番号 = new String(pCompanyData->referenceNumber);
		companyInfoData.税理士_税理士番号 = new String(pCompanyData->taxAccountantNumber);
		companyInfoData.税理士_氏名 = new String(pCompanyData->taxAccountant);
		companyInfoData.税理士_電話番号 = new String(pCompanyData->taxAccountantTel);
		companyInfoData.電話番号 = new String(pCompanyData->companyTel);

		// Any nonzero byte reads as true, so values other than 1 written natively still count as
		// set.
		companyInfoData.本店等一括提出有無 = pCompanyData->  includeSubmitFlag != 0;
		// Round trip with UpdateCompanyData: true is written as 1 and read back as true, while a
		// native 2 reads as true and is written back as 1.
		companyInfoData.翌年以降送付要否 = pCompanyData->  nextYearSendFlag != 0;
	}

	unsafe private static void
		FillResidentTaxBudgetAccountInfo(CommonMasterContainerData.ResidentTaxBudgetAccount residentTaxBudgetAccount, ResidentTaxBudgetAccountData* pData)
	{
		// The account ID is taken as stored; only the Update direction narrows it.
		residentTaxBudgetAccount.口座ID = pData->id;
		residentTaxBudgetAccount.金融機関所在地 = new String(pData->bankLocation);
	}

	unsafe private static void
		UpdateResidentTaxBudgetAccountInfo(ResidentTaxBudgetAccountData* pData, CommonMasterContainerData.ResidentTaxBudgetAccount residentTaxBudgetAccount)
	{
		// Account ID is narrowed to Int32 for the native record; larger values wrap.
		pData->id = (Int32)residentTaxBudgetAccount.口座ID;
		// The bank location is written with the same 82-char limit its native field is read from.
		BizAdapterUtil.CopyStringToChar(pData->bankLocation, 82, residentTaxBudgetAccount.金融機関所在地);
	}

	unsafe private static void
		FillPayRuleData(CommonMasterContainerData.SalaryPaymentRule payRuleInfoData, NenchoCompanyData* pCompanyData)
	{
		// 集計範囲
		Int16 nCalcRange = pCompanyData->calculationRange;
		// Any value other than -1 or 1, including 0, maps to the payment-date basis, so unknown
		// native values read as that default.
		if (nCalcRange == -1)
		{
			// CommonMasterUtil.CnvToShort encodes these enums back as -1, 1 and 0. For example, a
			// native 5 reads as 一月から十二月 and would be saved back as 0.
			payRuleInfoData.集計範囲 = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.十二月から十一月;
		}
		else if (nCalcRange == 1)
		{
			payRuleInfoData.集計範囲 = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.二月から一月;
		}
		else
		{
			payRuleInfoData.集計範囲 = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.一月から十二月;
		}

		// 表示形式（日付）
		if (pCompanyData->dateDisplayType == 0)
		{
			// Only 0 gives the standard date format; any nonzero code gives the compressed one.
			payRuleInfoData.日付の表示形式 = CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.標準型;
		}
		else
		{
			payRuleInfoData.日付の表示形式 = CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.圧縮型;
		}

		// 表示形式（時間）
		if (pCompanyData->hourlyWageDispType != 0)
		{
			// The test here is the reverse of the date test: nonzero means base-60 hours and zero
			// means decimal. Zero is therefore the decimal default for time but the standard
			// default for dates.
			payRuleInfoData.時間の表示形式 = CommonMasterContainerData.SalaryPaymentRule.時間の表示形式区分._60進法;
		}
		else
		{
			payRuleInfoData.時間の表示形式 = CommonMasterContainerData.SalaryPaymentRule.時間の表示形式区分._10進法;
		}
	}

	unsafe private static void
		FillDepartmentData(CommonMasterContainerData.DepartmentInfoData deptData, DepartmentTableData* pRootDeptData)
	{
		// The root node's ID, name and level are copied as stored before its children are added
		// beneath it.
		deptData.ID = pRootDeptData->id;
		deptData.部門名称 = new String(pRootDeptData->deptName);
		deptData.階層 = pRootDeptData->deptLevel;

		// Children are filled recursively below the root; FillEachDepartment copies the same
		// fields without descending.
		GenerateChildDepartmentData(deptData, pRootDeptData);		// 再帰的処理へ
	}

	unsafe private static void
		FillEachDepartment(CommonMasterContainerData.DepartmentInfoData targetDepartment, DepartmentTableData* pDeptData)
	{
		// Copies one node only and leaves its child list untouched; attaching the node to a parent
		// is up to the caller.
		targetDepartment.ID = pDeptData->id;
		targetDepartment.部門名称 = new String(pDeptData->deptName);
		targetDepartment.階層 = pDeptData->deptLevel;
	}

	unsafe private static void
		FillCompanyMyNumberInfo(CommonMasterContainerData.CompanyMyNumberInfoType companyMyNumberInfo, NenchoCompanyData* pCompanyData)
	{
		// Same copy as the corporation-number block in FillCompanyRelatedData, including the fixed
		// 16-byte key, so the two must change together.
		companyMyNumberInfo.法人番号 = new String(pCompanyData->corporationNum);
		companyMyNumberInfo.キー = BizAdapterUtil.UCharArrayToByteArray(pCompanyData->hmc, 16);
	}

#region メンバ関数の実装部	/////////////////////////////////////////////
	// NOTE: この領域はC#→CLI形への変換が必要な部分　(C#→C#部はメンバ関数の実装部をご参照ください)

	// Commonマスタの獲得 ---------------------------------------
	public static CommonMasterContainerData GetCommonMasterContainerData()
	{
		// The null initial value is never returned on failure, because the catch always throws;
		// the getters below follow the same pattern and return only what the Internal call
		// produced.
		CommonMasterContainerData ContainerData = null;
		try
		{
			// Any failure here, native or conversion, is rewrapped as SystemException with the
			// cause kept as InnerException.
			ContainerData = GetCommonMasterContainerDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 会社情報の獲得・設定 ----------------------------------------------------
	public static CommonMasterContainerData.CompanyInfoData GetCompanyInfoData()
	{
		CommonMasterContainerData.CompanyInfoData ContainerData = null;
		try
		{
			ContainerData = GetCompanyInfoDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 会社情報の更新 ----------------------------------------------------
	public static void SetCompanyInfoData(CommonMasterContainerData.CompanyInfoData companyInfoData)
	{
		// Setters return nothing, so success shows only as the absence of an exception; failures
		// carry the write message instead of the read message.
		try
		{
			SetCompanyInfoDataInternal(companyInfoData);		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}

	// 住民税納付書払込書領収書情報の取得
	public static CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccount()
	{
		CommonMasterContainerData.ResidentTaxBudgetAccount ContainerData = null;
		try
		{
			ContainerData = GetResidentTaxBudgetAccountInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 住民税納付書払込書領収書情報の更新
	public static void SetResidentTaxBudgetAccount(CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount)
	{
		try
		{
			SetResidentTaxBudgetAccountInternal(rtbAccount);		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの書き込みに失敗", e);
		}
	}
 
	// 法人番号の取得 ----------------------------------------------------
	public static CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfo()
	{
		CommonMasterContainerData.CompanyMyNumberInfoType ContainerData = null;
		try
		{
			ContainerData = GetCompanyMyNumberInfoInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 部門情報の取得 ---------------------------------------------------- 
	public static CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData()
	{
		// Returns the single root department; its children come back nested inside it rather than
		// as a flat list.
		CommonMasterContainerData.DepartmentInfoData ContainerData = null;
		try
		{
			ContainerData = GetDepartmentInfoDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 予算科目の取得
	public static CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoData()
	{
		CommonMasterContainerData.BudgetAccountInfoData ContainerData = null;
		try
		{
			ContainerData = GetBudgetAccountInfoDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 集計グループの取得
	public static CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoData()
	{
		CommonMasterContainerData.SimeGroupInfoData ContainerData = null;
		try
		{
			ContainerData = GetSimeGroupInfoDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 決算年度の取得
	public static int GetNenchoNendo()
	{
		// The 0 default is returned only if the Internal call itself returns 0; a failure throws
		// instead.
		int nendo = 0;
		try
		{
			nendo = GetNenchoNendoInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return nendo;
	}

	// 給与規定の獲得 ----------------------------------------------------
	public static CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData()
	{
		CommonMasterContainerData.SalaryPaymentRule ContainerData = null;
		try
		{
			ContainerData = GetPaymentRuleDataInternal();		// ここへ C#→CLIの変換が入っている
		}
		catch (Exception e)
		{
			throw new SystemException("DBの読み込みに失敗", e);
		}
		return ContainerData;
	}

	// 集計範囲の設定 ----------------------------------------------------
	public static void SetCalculationRange(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
	{
		try
		{
			// The enum is passed through unchanged; CnvToShort gives the native short (-1, 1 or 0)
			// that FillPayRuleData decodes.
			SetCalculationRangeInternal(range);
		}
		catch (Exception e)
		{
			// This message says read failed although the call writes the range; callers matching
			// on text should not rely on it.
			throw new SystemException("DBの読み込みに失敗", e);
		}
	}
#endregion　メンバ関数の実装部	/////////////////////////////////////////////

}
