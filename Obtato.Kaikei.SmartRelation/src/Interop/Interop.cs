/*
 * Declares the managed side of a COM boundary: byte-packed record structs whose layouts must match
 * the unmanaged definitions field for field, and IUnknown-based interfaces through which the
 * program calls an unmanaged manager object. ISmartManager answers company, fiscal-year and tax
 * settings, and takes collection objects as raw IUnknown pointers for its Query and Entry calls.
 * The collection interfaces share one Clear, GetCount, Add and Get shape, each carrying one record
 * type by value. IRelationBackup exposes backup paths, names and a Backup call. Changing field
 * order, field size or method order here changes the binary contract.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing.Imaging;


using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	#region types

	#region SmartKanjoRecord

	/// <summary>
	/// Pack = 1 removes all padding, so each field starts right after the previous one; the
	/// unmanaged struct must also use one-byte packing, or every later field is read from the wrong
	/// offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SmartKanjoRecord
	{
		public int kanjoId;
		public int hojoId;
		/// <summary>
		/// A bool field without MarshalAs marshals as a four-byte Win32 BOOL, not one byte, and the
		/// same holds for every such bool field in these structs.
		/// </summary>
		public bool isKanjo;
		/// <summary>
		/// With no MarshalAs, this takes the size of the StatusFlg enum's underlying type, whereas
		/// SmartKamokuRecord forces the same enum to one byte.
		/// </summary>
		public StatusFlg statusFlg;
		public int userId;
		public Guid dsGUID;
		public byte useType;
		public byte type;
		public byte daiKBN;
		public byte chuKBN;
		public byte shoKBN;
		public byte tokubetsuKBN;
		/// <summary>
		/// ByValTStr copies the string into a fixed inline buffer of 25 characters that includes
		/// the terminating null, so at most 24 characters survive and longer names are truncated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public string name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string searchKey;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code3;
		public byte dcSide;
		public int kazeiKBN;
		public int rateKBN;
		public int jigyoKBN;
		public int zeiKeisanKBN;
		public bool hojoKeikoku;
		public int oyaKanjoId;
		public int hojoNum;
		public int hojoCommonId;
		public int koteiKanjoId;
		public int roundMethod;
		public bool showFlg;
		public byte addInfo;
		public byte gokeiKamokuType;
		public bool yoyakuFlg;
		public bool shuyakuFlg;
		public byte useTorihikisaki;
		public byte uneditable;
		public int modifyFlg;
		public int kessanShoItemId;
		public int basisGroup;
		public bool canAddHojo;
		/// <summary>
		/// A DateTime field marshals as an eight-byte OLE Automation DATE rather than as DateTime's
		/// own tick count.
		/// </summary>
		public DateTime recTimeStamp;
		
		/// <summary>
		/// The collection travels as an IUnknown interface pointer inside the struct, which makes
		/// the struct non-blittable; the marshaller converts between the pointer and the managed
		/// interface whenever the record crosses the boundary.
		/// </summary>
		[MarshalAs(UnmanagedType.IUnknown)]
		public Interop.IHojoCollection hojoCollection;
	}
	
	#endregion
	
	#region SmarHojoRecord

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SmartHojoRecord
	{
		/// <summary>
		/// With one-byte packing, kanjoId sits at offset 0, hojoId at 4 and the four-byte BOOL
		/// isKanjo at 8, so statusFlg starts at offset 12.
		/// </summary>
		public Int32 kanjoId;
		public Int32 hojoId;
		public bool isKanjo;
		public StatusFlg statusFlg;
		public Int32 userId;
		public Guid dsGUID;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public string name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string searchKey;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code3;
		public Int32 kazeiKBN;
		public Int32 rateKBN;
		public Int32 jigyoKBN;
		public Int32 zeiKeisanKBN;
		public Int32 order;
		public bool isHojoCommon;
		public Int32 oyaKanjoId;
		public Int32 roundMethod;
		public bool showFlg;
		public Int32 modifyFlg;
		public DateTime recTimeStamp;
	}
	#endregion
	
	#region SmartKamokuRecord

	/// <summary>
	/// This record embeds further structs such as CodeSet, KamokuId, KamokuGroup and ZeiId inline,
	/// so their layouts are part of this record's layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SmartKamokuRecord
	{
		/// <summary>
		/// I1 forces the enum to a single byte regardless of its declared underlying type; addInfo,
		/// dcSide, gokeiKamokuType and statusFlg all use this.
		/// </summary>
		[MarshalAs(UnmanagedType.I1)]
		public KamokuAddInfo addInfo;
		public CodeSet code;
		[MarshalAs(UnmanagedType.I1)]
		public DC_Side dcSide;
		[MarshalAs(UnmanagedType.I1)]
		public GokeiKamokuType gokeiKamokuType;
		public Int32 hojoCommonId;
		public Boolean hojoKeikoku;
		public Int32 hojoNum;
		public KamokuId id;
		public Boolean isHojoCommon;
		public Boolean isKanjo;
		public KamokuGroup kamokuGroup;
		public Int32 kessanShoItemId;
		public KoteiKamokuType koteiKanjoId;
		public Guid dsGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public String name;
		public Int32 order;
		public Int32 oyaKanjoId;
		public NUMROUND roundMethod;
		public Boolean showFlg;
		public Boolean shuyakuFlg;
		[MarshalAs(UnmanagedType.I1)]
		public StatusFlg statusFlg;
		public Int32 userId;
		public Byte useType;
		public Boolean yoyakuFlg;
		public ZeiId zeiId;
		public Byte useTorihikisaki;
		public Byte uneditable;
		public Int32 modifyFlg;
	};
	
	#endregion

	#region SmartBumonRecord

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SmartBumonRecord
	{
		public Int32 id;
		/// <summary>
		/// This is held as a raw byte rather than the StatusFlg enum used by the other records, so
		/// the marshaller does no enum conversion for it.
		/// </summary>
		public Byte statusFlg;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
		public string name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string searchKey;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string code3;
		public Int32 oyaBumonId;
		public int bumonCommonId;
		public bool isBumonCommon;
		public Int32 koBumonNum;
		public bool showFlg;
		public int userId;
		public Guid dsGUID;
		/// <summary>
		/// kaiso0 to kaiso4 are five separate ints rather than an array, so the layout holds
		/// exactly five levels; kaisoLevel after them is a two-byte Int16.
		/// </summary>
		public int kaiso0;
		public int kaiso1;
		public int kaiso2;
		public int kaiso3;
		public int kaiso4;
		public Int16 kaisoLevel;
		public DateTime recTimeStamp;
	}

	#endregion
	
	#region SaaSRendoData

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SaaSRendoData
	{
		public Int32 nTorihikiNo;

		public Guid guidTorihikiId;

		public Int32 nReserveValue1;

		public Int32 nReserveValue2;

		/// <summary>
		/// The buffer holds 33 characters including the terminator, which leaves room for 32
		/// characters of text.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		public String szReserveString1;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		public String szReserveString2;

		public DateTime dateReserveDate;

		/// <summary>
		/// This is forced to one byte, and because of Pack = 1 the int that follows starts
		/// immediately after it.
		/// </summary>
		[MarshalAs(UnmanagedType.I1)]
		public SmartEvidenceFlg smartEvidenceFlg;
		// 伝票入力の場合の入力サブ区分(仕訳取引区分)
		public int inputSubType;
	}

	#endregion

	#region ShiwakeRuleRecord

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	[DataContractAttribute]
	public struct ShiwakeRuleRecord
	{
		public Guid saasTorihikiId;
		public Guid debitKanjoId;
		public Guid debitHojoId;
		public int debitKazeiKBN;
		public int debitJigyoKBN;
		public int debitRateKBN;
		public Guid creditKanjoId;
		public Guid creditHojoId;
		public int creditKazeiKBN;
		public int creditJigyoKBN;
		public int creditRateKBN;
		/// <summary>
		/// The 65-character buffer includes the terminator, so a description keeps at most 64
		/// characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string tekiyo;
		/// <summary>
		/// I4 pins the enum to four bytes, so the field width does not depend on the enum's
		/// declared underlying type.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public InvoiceKBN invoiceKBN;
	}

	#endregion
	
	#region FeedbackRecord

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	[DataContractAttribute]
	public struct FeedbackRecord
	{
		public Guid dsGUID;
		public DateTime torihikiDate;
		public Guid debitKanjoId;
		public Guid debitHojoId;
		public int debitKazeiKBN;
		public int debitJigyoKBN;
		public int debitRateKBN;
		public double debitAmount;
		public Guid creditKanjoId;
		public Guid creditHojoId;
		public int creditKazeiKBN;
		public int creditJigyoKBN;
		public int creditRateKBN;
		public double creditAmount;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string tekiyo;
		[MarshalAs(UnmanagedType.I4)]
		public InvoiceKBN invoiceKBN;
	}

	#endregion
	
	#endregion
	
	#region interfaces

	#region ISmartManager
	/// <summary>
	/// The interface is IUnknown-based rather than IDispatch, so calls go through the vtable in
	/// declaration order: adding, removing or reordering a method shifts every later slot and sends
	/// calls to the wrong unmanaged function.
	/// </summary>
	[ComImport, Guid("BDBD46D5-9D41-49CC-9A02-F455B76C21C0"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISmartManager
	{
		/// <summary>
		/// Every method returns void, so a failing HRESULT from the unmanaged side is turned into
		/// an exception, and results come back only through out parameters.
		/// </summary>
		void Initialize();
		void IsHojin(out bool value);
		void IsIppan(out bool value);
		void IsFudosan(out bool value);
		void IsNogyo(out bool value);
		void IsFudosanKengyo(out bool value);
		void UseSeizoGenka(out bool value);
		void GetJigyoshoName(out string value);
		void GetBOP(out DateTime value);
		void GetEOP(out DateTime value);
		void GetNendoCount(out int value);
		void GetBOPByIndex(int index, out DateTime value);
		void GetEOPByIndex(int index, out DateTime value);
		void IsCurrentNendo(int index, out bool value);
		void GetHyojiNendo(int index,out DateTime value);
		void GetAffectableDealingDate(out DateTime value);
		void GetKaikeiGrade(out int value);
		
		void GetKaishaGUID([MarshalAs(UnmanagedType.Struct)]out Guid value);
		
		void IsDai6shu(out bool value);
		void GetStartDateDai6Shu(out DateTime value);
		void IsKazei(out bool value);
		void IsKani(out bool value);
		void GetKaniKazeiJigyoKBN(out int value);
		void GetRoundMethod(out int value);
		void IsShiwakeInputRestricted(out bool value);
		void GetShiwakeRestrictDate(out DateTime value);
		void GetLastTorikomiDate(out DateTime value);
		void SetLastTorikomiDate(DateTime value);
		/// <summary>
		/// The collection goes in as a plain IUnknown, so nothing in the managed signature checks
		/// which collection interface the object implements.
		/// </summary>
		void QueryCurrentKanjo([MarshalAs(UnmanagedType.IUnknown)] object col, [MarshalAs(UnmanagedType.Bool)] bool includeHistory);
		void QueryLatestKanjo([MarshalAs(UnmanagedType.IUnknown)] object col, [MarshalAs(UnmanagedType.Bool)] bool includeHistory);
		void GetParentKamokuId(int type, out int value);
		void GetKaribaraiId(out int value);
		void GetKarikukeId(out int value);
		void QueryFeedbackData([MarshalAs(UnmanagedType.IUnknown)] object col);
		void QueryShiwakeRuleData([MarshalAs(UnmanagedType.IUnknown)] object col);
		/// <summary>
		/// UnmanagedType.Bool marshals each flag as a four-byte BOOL.
		/// </summary>
		void IncreaseCounters([MarshalAs(UnmanagedType.Bool)] bool bIncFeedbackCounter, [MarshalAs(UnmanagedType.Bool)] bool bIncShwiakeRuleCounter);
		void EntryShiwake([MarshalAs(UnmanagedType.IUnknown)] object col);
		void ZeiFumeiCount(out int value);
		/// <summary>
		/// ZeiKBN is passed by value as a struct, so its field layout is part of this call's
		/// contract.
		/// </summary>
		void IsValidZeiKBN([MarshalAs(UnmanagedType.Struct)] ZeiKBN zeiKBN, out bool value);
		void GetZeiRate(DateTime date, out RateKBN rateKBN);
		void IsUseShiwakeShonin(out bool value);
		void IsShiwakeAdmitted(Guid torihikiId, out bool value);
		
		/// <summary>
		/// The record is copied by value into the call, and its ByValTStr strings are cut to their
		/// buffer sizes on the way in.
		/// </summary>
		void AppendKamoku([MarshalAs(UnmanagedType.Struct)] SmartKamokuRecord rec);
		
		void RenewJigyoshoToken(Guid value);
		void QueryCurrentBumon([MarshalAs(UnmanagedType.IUnknown)] object col);
		void QueryLatestBumon([MarshalAs(UnmanagedType.IUnknown)] object col);
		void AppendBumon([MarshalAs(UnmanagedType.Struct)] SmartBumonRecord rec);
		
		void IsExtFusenSetteiAvailable(out bool value);
		void IsExtFusenSuironAvailable(out bool value);

		// 計算方式区分(ZeiKeisanKBN)
		void GetZeiKeisanKBN(out ZeiKeisanKBN value);
	}
	/// <summary>
	/// Each collection interface has the same four slots in the same order and differs only in the
	/// record type that Add and Get copy by value; since the calls are vtable-bound, that order
	/// must be kept.
	/// </summary>
	[ComImport, Guid("64A0550F-1D52-4BEE-8346-D012C5A07996"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShiwakeCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] SmartShiwakeRecord value);
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out SmartShiwakeRecord value);
	}

	[ComImport, Guid("68F78C2D-0C07-4352-BFB0-28C28410EDE4"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IShiwakeRuleCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] ShiwakeRuleRecord value);
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out ShiwakeRuleRecord value);
	}

	[ComImport, Guid("8E1880AD-91ED-47A5-935A-57F1BA29B896"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IHojoCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] SmartHojoRecord value);
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out SmartHojoRecord value);
	}

	[ComImport, Guid("E2125160-DF81-403D-943C-1FBE7C4027E1"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKanjoCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] SmartKanjoRecord value);
		/// <summary>
		/// For SmartKanjoRecord, the copied-out record also carries its embedded hojoCollection
		/// interface pointer.
		/// </summary>
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out SmartKanjoRecord value);
	}

	[ComImport, Guid("87637D72-A2ED-4C5B-99A4-9187E0E137CF"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IBumonCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] SmartBumonRecord value);
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out SmartBumonRecord value);
	}

	[ComImport, Guid("2C2ED22B-FE41-4C1F-A5D5-D6F7D5E0A8B0"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFeedbackCollection
	{
		void Clear();
		void GetCount(out int value);
		void Add([MarshalAs(UnmanagedType.Struct)] FeedbackRecord value);
		void Get(int index, [MarshalAs(UnmanagedType.Struct)] out FeedbackRecord value);
	}
	#endregion

	#region IRelationBackup

	[ComImport, Guid("6C13CA1D-73DD-4083-A50B-99956D24917C"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRelationBackup
	{
		void Initialize();
		/// <summary>
		/// pApplication is passed as a raw pointer with no marshalling, and the two strings travel
		/// as BSTRs, the default for string parameters of COM interface methods.
		/// </summary>
		void Backup(IntPtr pApplication, string backupPath, string backupName);
		/// <summary>
		/// Out strings come back as BSTRs, which the marshaller converts to managed strings and
		/// frees.
		/// </summary>
		void GetBackupPath(out string value);
		void GetAutoBackupPath(out string value);
		void GetBackupName(out string value);
		void GetBackupFilter(out string value);
		void GetBackupExtension(out string value);		
	}

	#endregion
	#endregion
}
