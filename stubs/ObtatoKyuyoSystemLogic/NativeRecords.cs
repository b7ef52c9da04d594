// Stand-in for the native record types of the payroll engine ObtatoKyuyoSystemLogic (the native
// half of Obtato.Kyuyo.MainUnit.BizAdapter, which no part holds). Each record carries the fields
// the adapters read and write; the types the decompiled helpers only address by byte offset are
// opaque blocks of the size those offsets need. The stand-in's store keeps the data contracts of
// part 061 instead (EngineStore), so these records only hold what the adapters' conversions touch.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CLIDate
{
	public short year;
	public short month;
	public short day;
}

[StructLayout(LayoutKind.Sequential)]
public struct CLIBonusInfo
{
	// The payment date comes first: the adapters read the record as a CLIDate.
	public CLIDate paymentDate;
	public bool isPayment;
	public bool hasRetireDate;
	public CLIDate retireDateStart;
	public CLIDate retireDateEnd;
}

// One progress unit (a payroll or bonus run) of the year: 6 bytes, as the vector helpers count.
[StructLayout(LayoutKind.Sequential)]
public struct CLIProgressUnitKeyRec
{
	public short year;
	public short index;
	public short kind;
}

// The engine's cursor over the employees of a run: the employee it points at.
public struct SorcererAccessor
{
	public int employeeId;
}

// The engine's cursor over the progress units of the year.
public struct ProgressDataAccessor
{
	public int count;
}

public struct EmployeeTableData
{
	public int No;
	public sbyte EnableNenmatu;
	public int workingCondition;
	public uint hireDate;
	public uint retireDate;
	public bool retiredFlag;
	public byte m_bHaveZenshoKou;
	public uint m_uZenshoNyusha;
	public double m_dZenshoShikyu;
	public double m_dZenshoShahoSP;
	public double m_dZenshoZeigaku;
}

public struct YearEndAdjustmentTableData
{
	public double N_KYUYO_KANSETSU, N_HIKAZEI_KYUYO, N_KEISANGO_KYUYO, N_SHOTOKUZEI;
	public double B_KYUYO_KANSETSU, B_HIKAZEI_KYUYO, B_KEISANGO_KYUYO, B_SHOTOKUZEI;
	public double N_ZEN_KYUYO_TOTAL, N_ZEN_SHAHO_TOTAL, N_ZEN_SHOTOKUZEI, N_GENBUTSU, N_KAKU_KIYO_NENKIN;
	public bool INPUT_KAZEI, INPUT_HIKAZEI, INPUT_SHAHO, INPUT_ZEIGAKU;
	public bool INPUT_B_KAZEI, INPUT_B_HIKAZEI, INPUT_B_SHAHO, INPUT_B_ZEIGAKU;
	public bool INPUT_GEN, INPUT_KAKU_DECO;
}

public unsafe struct NenchoCompanyData
{
	public fixed sbyte companyName[41];
	public fixed sbyte companyKana[31];
	public fixed sbyte jigyoushuMoku[21];
	public fixed sbyte postNumber[11];
	public fixed sbyte location[82];
	public fixed sbyte office[9];
	public fixed sbyte delegatorKana[21];
	public fixed sbyte delegator[21];
	public fixed sbyte delegatorPosition[15];
	public fixed sbyte personInCharge[9];
	public fixed sbyte personInSection[9];
	public fixed sbyte personName[21];
	public fixed sbyte personKana[21];
	public fixed sbyte officeNumber[6];
	public fixed sbyte referenceNumber[9];
	public fixed sbyte taxAccountantNumber[7];
	public fixed sbyte taxAccountant[21];
	public fixed sbyte taxAccountantTel[14];
	public fixed sbyte companyTel[14];
	public fixed sbyte corporationNum[14];
	public fixed byte hmc[16];
	public sbyte includeSubmitFlag;
	public sbyte nextYearSendFlag;
	public short calculationRange;
	public short dateDisplayType;
	public short hourlyWageDispType;
}

public unsafe struct ResidentTaxBudgetAccountData
{
	public int id;
	public fixed sbyte bankLocation[82];
}

public unsafe struct DepartmentTableData
{
	public int id;
	public int deptLevel;
	public fixed sbyte deptName[41];
}

public unsafe struct LocalGovernmentTableData
{
	public int local_Id;
	public int DISP_ORDER;
	public fixed sbyte CODE[7];
	public fixed sbyte HAZEI_CODE[16];
	public fixed sbyte GOVERNMENT_NAME[41];
	public fixed sbyte SHIHOU_GOV_NAME[41];
	public fixed sbyte ZIP_CD[11];
	public fixed sbyte ADDRESS[82];
}

public unsafe struct NenchoLabelColor
{
	public int LABEL_ID;
	public fixed sbyte LABEL_NAME[41];
	public int LABEL_R;
	public int LABEL_G;
	public int LABEL_B;
}

public struct FuyoShinzokuNinzuData
{
	public int 年少扶養人数, 一般扶養人数, 特定扶養人数, 老人扶養人数, 同居老親等扶養人数, 一般障害者人数, 特別障害者人数, 同居特別障害者人数;
}

[StructLayout(LayoutKind.Sequential, Size = 202)]
public struct _DepRetirementData
{
}

public struct AdjustTaxParam
{
	public unsafe void* histDate;
}

public struct _PcDeskExportDate_BizAdapter
{
	public int year, mon, day, hour, min, sec;
}

// 144 text slots of 256 bytes each.
[StructLayout(LayoutKind.Sequential, Size = 144 * 256)]
public struct _PcDeskExportDataBinary_BizAdapter
{
}

public struct _PCDeskExportRecordRec_BizAdapter
{
	public int SEQ;
	public int EMPLOYEE_ID;
	public _PcDeskExportDate_BizAdapter DATE_TIME;
	public sbyte data_00;
	// The rest of the 144 slots that start at data_00.
	private _PcDeskExportDataBinary_BizAdapter data_rest;
}

public enum YAdjType
{
	無,
	支,
	控,
	貯,
}

public enum KUBUN1
{
	なし,
	k20,
	k30,
	k40,
	k50,
	k60,
	k70,
}

public enum KUBUN2
{
	なし,
	_0,
	_33,
	_38,
	_48,
}

public struct ShotokuInputData
{
	public double 給与所得_収入;
	public double 給与所得;
	public bool 給与所得手入力区分;
	public double その他所得;
}

public struct ShotokuData
{
	public double 給与所得;
	public double その他所得;
}

public struct KihaishoKojoBizData
{
	public int 年;
	public int 各人情報_管理本体ID;
	public bool Has配偶者;
	public bool Is配偶者老人;
	public bool 配偶者控除を受けない;
	public double あなたの所得_給与所得_収入, あなたの所得_給与所得, あなたの所得_その他所得;
	public bool あなたの所得_給与所得手入力区分;
	public double 配偶者の所得_給与所得_収入, 配偶者の所得_給与所得, 配偶者の所得_その他所得;
	public bool 配偶者の所得_給与所得手入力区分;
	public double あなたの所得_給与所得_出力, あなたの所得_その他所得_出力;
	public double 配偶者の所得_給与所得_出力, 配偶者の所得_その他所得_出力;
	public double あなたの合計所得, 配偶者の合計所得;
	public KUBUN1 区分1;
	public KUBUN2 区分2;
	public bool Is同一生計配偶者, Is配偶者控除, Is配偶者特別控除, Is源泉控除対象配偶者;
	public double 配偶者控除額, 配偶者特別控除額;

	// The input block and the calculation block, addressed by offset by the native helpers.
	[StructLayout(LayoutKind.Sequential, Size = 53)]
	public struct InputData
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 76)]
	public struct CalcData
	{
	}
}

public struct KihaishoKojoBizTableAccessor
{
}

public unsafe struct _WithHoldingTotalRec
{
	public int fYYOT;
	public sbyte fMD_YNF, fMD_TSF, fMD_HSF, fMD_HOF, fMD_WOF, fMD_WTF;
	public fixed sbyte 摘要[131];
	// 給与所得
	public int 鑑賞人GK, 鑑賞人G0, 支払い人GK, 支払い人CG;
	public double 鑑賞GK, 鑑賞GS, 日雇GK, 日雇GS, 支払い金GK, 支払い金GS, 支払い金CG;
	// 退職所得
	public int 鑑賞人TK, 支払い人TK;
	public double 鑑賞TK, 鑑賞TS, 支払い金TK, 支払い金TS;
	// 報酬・料金
	public int 支払い人HK, 支払い人_HK, 支払い人BG, 支払い人_BG, 支払い人SG, 支払い人_SG, 支払い人YG, 支払い人_YG;
	public int 支払い人HH, 支払い人_HH, 支払い人HT, 支払い人_HT, 支払い人KY, 支払い人_KY, 支払い人SY, 支払い人_SY;
	public int 支払い人KS, 支払い人_KS, 支払い人TS, 支払い人_TS, 支払い人TR, 支払い人KG;
	public double 支払い金HK0, 支払い金HK1, 支払い金BG0, 支払い金BG1, 支払い金SG0, 支払い金SG1, 支払い金YG0, 支払い金YG1;
	public double 支払い金HH0, 支払い金HH1, 支払い金HT0, 支払い金HT1, 支払い金KY0, 支払い金KY1, 支払い金SY0, 支払い金SY1;
	public double 支払い金TS0, 支払い金TS1, 支払い金TR0, 支払い金TR1, 支払い金KG;
	// 不動産
	public int 鑑賞人FK, 支払い人FK, 鑑賞人WK, 支払い人WK, 鑑賞人TE, 支払い人TE;
	public double 鑑賞FK, 支払い金FK, 鑑賞WK, 支払い金WK, 鑑賞TE, 支払い金TE;
}

// Blocks of the withholding-total record that the native helpers fill by offset.
[StructLayout(LayoutKind.Sequential, Size = 7)] public struct _CompanyInfo { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _KyuyoPayInfo { }
[StructLayout(LayoutKind.Sequential, Size = 86)] public struct _KyuyoRec { }
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct _TaishokuPayInfo { }
[StructLayout(LayoutKind.Sequential, Size = 172)] public struct _TaishokuRec { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _HoshuPayInfo { }
[StructLayout(LayoutKind.Sequential, Size = 424)] public struct _HoshuRec { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct _FudosanPayInfo { }
[StructLayout(LayoutKind.Sequential, Size = 156)] public struct _FudosanRec { }

// The engine's error record: its first word is the error code.
public struct BizAdapterException
{
	public int code;

	public enum ErrorCode
	{
		CREATE_INSTANCE_EXCEPTION,
		INITIALIZE_EXCEPTION,
		DB_READ_EXCEPTION,
		DB_WRITE_EXCEPTION,
		MESSAGE_SENDER_EXCEPTION,
		TYPE_CONVERT_EXCEPTION,
		NO_DATA_EXCEPTION,
	}
}

// The C++ library's containers and their helpers, as the native helpers address them by offset.
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct ExceptionMessage { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct VectorProxy { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct VectorRange { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct VectorIterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct NativeValueType { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct NativeAssignable { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct AllocatorArgs { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct AllocatorRebind { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct AuxHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct AuxHolder2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct AuxPointerHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct ContainerHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct StorageU { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct StorageV { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct PairHolderV { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct PairHolderW { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct NodeList
{
	[StructLayout(LayoutKind.Sequential, Size = 8)] public struct iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] public struct const_iterator { }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct TreeHolder
{
	[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Node { }
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Container_base_aux { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Aux_cont { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Iterator_base_aux { }
	[StructLayout(LayoutKind.Sequential, Size = 28)] public struct logic_error { }
	[StructLayout(LayoutKind.Sequential, Size = 28)] public struct runtime_error { }
	public struct _Nonscalar_ptr_iterator_tag { }
	public struct random_access_iterator_tag { }
	public struct _Undefined_move_tag { }
	public struct _Unchanged_checked_iterator_base_type_tag { }
}
