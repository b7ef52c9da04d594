// Stand-in for the accounting program's native database engine under part 102: the accounting
// side. What the accounting program keeps (business settings "Jigyosho/name", accounts
// "Kamoku/id", balances "Zandaka/kanjoId/side/…", data-check results "DataCheck/…", JIS area codes
// "JisAreaCode/place") is given back from the data file as it stands there; the account mask is not
// applied. What the adapters write is kept: My Number values, the user log ("UserLog/n"), print
// options ("PrintOption/form/layout"), e-filing settings ("Etax/name") and e-filing status stamps
// ("EtaxStatus/id"). Help is not shown: the help viewer is not rebuilt. The data file is the one
// in the folder that OBTATO_SHOTOKU_DATA_FOLDER names (see EngineStore).
using System;
using System.Globalization;
using System.Linq;

public struct CKamokuListAdapter
{
    private IntPtr state;
}

public struct CZandakaShukeiAdapter
{
    private IntPtr state;
}

public struct CKaikeiDataCheckAdapter
{
    private IntPtr state;
}

public struct CJigyoshoSetteiAdapter
{
    private IntPtr state;
}

public struct CUserLogAdapter
{
    private IntPtr state;
}

internal static unsafe partial class Module1
{
    // Accounts.

    internal static CKamokuListAdapter* CreateKamokuListAdapter()
    {
        return NativeObjects.New<CKamokuListAdapter>(new RecordList("Kamoku") { Prefix = "Kamoku" });
    }

    internal static int IsKamokuListAdapterOpened(CKamokuListAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    internal static void DeleteKamokuListAdapter(CKamokuListAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int KamokuList_Query(CKamokuListAdapter* adapter, int kamokuMask)
    {
        NativeObjects.State<RecordList>(adapter).Refresh();
        return 1;
    }

    internal static int KamokuList_GetCount(CKamokuListAdapter* adapter)
    {
        return NativeObjects.State<RecordList>(adapter).Ids.Count;
    }

    internal static int KamokuList_GetId(CKamokuListAdapter* adapter, int index)
    {
        return NativeObjects.State<RecordList>(adapter).Ids[index];
    }

    internal static void KamokuList_GetRecord(CKamokuListAdapter* adapter, int id, KamokuRecord* record)
    {
        NativeObjects.State<RecordList>(adapter).Read(id, record, 160);
    }

    // Balances by account and side.

    private static string Zandaka(int kanjoId, byte side, string what)
    {
        return EngineStore.Key("Zandaka", kanjoId, (int)side, what);
    }

    internal static CZandakaShukeiAdapter* CreateZandakaShukeiAdapter()
    {
        return NativeObjects.New<CZandakaShukeiAdapter>(new object());
    }

    internal static void DeleteZandakaShukeiAdapter(CZandakaShukeiAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int IsZandakaShukeiAdapterOpened(CZandakaShukeiAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    /// <summary>SumUp: the balances stay as stored.</summary>
    internal static int ZandakaShukei_SumUp(CZandakaShukeiAdapter* adapter)
    {
        return 1;
    }

    internal static double ZandakaShukei_GetBalanceBF(CZandakaShukeiAdapter* adapter, int month, int kanjoId, byte side)
    {
        return EngineStore.GetDouble(Zandaka(kanjoId, side, "BF") + "/" + month);
    }

    internal static double ZandakaShukei_GetBalanceCF(CZandakaShukeiAdapter* adapter, int month, int kanjoId, byte side)
    {
        return EngineStore.GetDouble(Zandaka(kanjoId, side, "CF") + "/" + month);
    }

    /// <summary>The month totals from one month to another, added up.</summary>
    internal static double ZandakaShukei_GetTermTotal(CZandakaShukeiAdapter* adapter, int from, int to, int kanjoId, byte side)
    {
        double total = 0;
        for (int month = from; month <= to; month++)
        {
            total += EngineStore.GetDouble(Zandaka(kanjoId, side, "Month") + "/" + month);
        }
        return total;
    }

    internal static double ZandakaShukei_GetBeginBalance(CZandakaShukeiAdapter* adapter, int kanjoId, byte side)
    {
        return EngineStore.GetDouble(Zandaka(kanjoId, side, "Begin"));
    }

    internal static double ZandakaShukei_GetYearBalance(CZandakaShukeiAdapter* adapter, int kanjoId, byte side)
    {
        return EngineStore.GetDouble(Zandaka(kanjoId, side, "Year"));
    }

    // Data checks: with no result in the data, nothing has changed and every check passes.

    internal static CKaikeiDataCheckAdapter* CreateKaikeiDataCheckAdapter()
    {
        return NativeObjects.New<CKaikeiDataCheckAdapter>(new NativeText());
    }

    internal static int IsKaikeiDataCheckAdapterOpened(CKaikeiDataCheckAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    internal static void DeleteKaikeiDataCheckAdapter(CKaikeiDataCheckAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    private static int Check(string name, int passed)
    {
        return EngineStore.GetInt("DataCheck/" + name, passed);
    }

    internal static int KaikeiDataCheck_IsDataChanged(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsDataChanged", 0);
    }

    internal static int KaikeiDataCheck_IsValidFukugoZandaka(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidFukugoZandaka", 1);
    }

    internal static int KaikeiDataCheck_IsValidBeginBalance(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidBeginBalance", 1);
    }

    internal static int KaikeiDataCheck_IsValidBalance(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidBalance", 1);
    }

    internal static int KaikeiDataCheck_IsValidBalance2(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidBalance2", 0);
    }

    internal static int KaikeiDataCheck_IsValidMikakuteiKanjo(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidMikakuteiKanjo", 1);
    }

    internal static int KaikeiDataCheck_IsValidShonin(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidShonin", 1);
    }

    internal static int KaikeiDataCheck_IsValidShoninPrevNendo(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidShoninPrevNendo", 1);
    }

    internal static int KaikeiDataCheck_IsValidUsageLimitShiwake(CKaikeiDataCheckAdapter* adapter)
    {
        return Check("IsValidUsageLimitShiwake", 1);
    }

    /// <summary>
    /// Passes unless the data lists accounts with a balance ("DataCheck/ZandakaShiroiro/isMain/n").
    /// </summary>
    internal static int KaikeiDataCheck_IsValidZandakaShiroiro(CKaikeiDataCheckAdapter* adapter, int isMain)
    {
        return KaikeiDataCheck_GetZandakaShiroiroCount(adapter, isMain) == 0 ? 1 : 0;
    }

    internal static int KaikeiDataCheck_GetZandakaShiroiroCount(CKaikeiDataCheckAdapter* adapter, int isMain)
    {
        return EngineStore.Under(EngineStore.Key("DataCheck", "ZandakaShiroiro", isMain)).Count;
    }

    internal static int KaikeiDataCheck_GetZandakaShiroiroId(CKaikeiDataCheckAdapter* adapter, int isMain, int index)
    {
        return int.Parse(EngineStore.Under(EngineStore.Key("DataCheck", "ZandakaShiroiro", isMain))[index].Value, CultureInfo.InvariantCulture);
    }

    internal static sbyte* KaikeiDataCheck_GetKamokuName(CKaikeiDataCheckAdapter* adapter, int id)
    {
        return NativeObjects.State<NativeText>(adapter).Keep(EngineStore.Get(EngineStore.Key("DataCheck", "KamokuName", id)));
    }

    internal static sbyte* KaikeiDataCheck_GetFukugoKamokuName(CKaikeiDataCheckAdapter* adapter)
    {
        return NativeObjects.State<NativeText>(adapter).Keep(EngineStore.Get("DataCheck/FukugoKamokuName"));
    }

    // Business settings, read by name; only My Number values are written.

    internal static CJigyoshoSetteiAdapter* CreateJigyoshoSetteiAdapter()
    {
        return NativeObjects.New<CJigyoshoSetteiAdapter>(new NativeText());
    }

    internal static int IsJigyoshoSetteiAdapterOpened(CJigyoshoSetteiAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    internal static void DeleteJigyoshoSetteiAdapter(CJigyoshoSetteiAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int JigyoshoSettei_GetInt(CJigyoshoSetteiAdapter* adapter, string name)
    {
        return EngineStore.GetInt("Jigyosho/" + name, 0);
    }

    internal static sbyte* JigyoshoSettei_GetText(CJigyoshoSetteiAdapter* adapter, string name)
    {
        return NativeObjects.State<NativeText>(adapter).Keep(EngineStore.Get("Jigyosho/" + name));
    }

    internal static void JigyoshoSettei_SetInt(CJigyoshoSetteiAdapter* adapter, string name, int value)
    {
        EngineStore.Put("Jigyosho/" + name, value.ToString(CultureInfo.InvariantCulture));
        EngineStore.Save();
    }

    internal static void JigyoshoSettei_SetText(CJigyoshoSetteiAdapter* adapter, string name, string value)
    {
        EngineStore.Put("Jigyosho/" + name, value ?? "");
        EngineStore.Save();
    }

    internal static bool JigyoshoSettei_IsExistKazeiKikanKaishibi(CJigyoshoSetteiAdapter* adapter)
    {
        return JigyoshoSettei_GetInt(adapter, "KazeiKikanKaishibi") != 0;
    }

    internal static sbyte* JigyoshoSettei_GetMyNumber(CJigyoshoSetteiAdapter* adapter, string category, int id)
    {
        return NativeObjects.State<NativeText>(adapter).Keep(EngineStore.Get(EngineStore.Key("MyNumber", category, id)));
    }

    internal static void JigyoshoSettei_SetMyNumber(CJigyoshoSetteiAdapter* adapter, string category, int id, string value)
    {
        EngineStore.Put(EngineStore.Key("MyNumber", category, id), value ?? "");
        EngineStore.Save();
    }

    // User operation log.

    internal static CUserLogAdapter* CreateUserLogAdapter()
    {
        return NativeObjects.New<CUserLogAdapter>(new object());
    }

    internal static void DeleteUserLogAdapter(CUserLogAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int IsUserLogAdapterOpened(CUserLogAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    /// <summary>
    /// Adds one line "time, kind, screen, note" (tab separated) after the last one.
    /// </summary>
    internal static void UserLog_Append(CUserLogAdapter* adapter, string kind, string screenName, string desc)
    {
        int next = EngineStore.Under("UserLog").Count + 1;
        EngineStore.Put(EngineStore.Key("UserLog", next),
            string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), kind, screenName, desc));
        EngineStore.Save();
    }
}

/// <summary>
/// Print options by form and layout name.
/// </summary>
public unsafe struct CPrintInfoAdapter
{
    private IntPtr state;

    public static CPrintInfoAdapter* New()
    {
        return NativeObjects.New<CPrintInfoAdapter>(new object());
    }

    public static void Delete(CPrintInfoAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    /// <summary>
    /// Fills the options kept for the form; 0 (options left as they are) when none are kept.
    /// </summary>
    public int GetKakuteiShinkokuBOption(string chohyo, string rfdName, KAKUTEISHINKOKUB_OPTION* option)
    {
        return EngineStore.Read(EngineStore.Key("PrintOption", chohyo, rfdName), option, 68) ? 1 : 0;
    }

    public int SetKakuteiShinkokuBOption(string chohyo, string rfdName, KAKUTEISHINKOKUB_OPTION* option)
    {
        EngineStore.Write(EngineStore.Key("PrintOption", chohyo, rfdName), option, 68);
        EngineStore.Save();
        return 1;
    }
}

/// <summary>
/// E-filing settings by name.
/// </summary>
public unsafe struct CEtaxSetteiAdapter
{
    private IntPtr state;

    public static CEtaxSetteiAdapter* New()
    {
        return NativeObjects.New<CEtaxSetteiAdapter>(new NativeText());
    }

    public static void Delete(CEtaxSetteiAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    public sbyte* GetText(string name)
    {
        return NativeObjects.State<NativeText>(state).Keep(EngineStore.Get("Etax/" + name));
    }

    public void SetText(string name, string value)
    {
        EngineStore.Put("Etax/" + name, value ?? "");
        EngineStore.Save();
    }

    public int GetInt(string name)
    {
        return EngineStore.GetInt("Etax/" + name, 0);
    }

    public void SetInt(string name, int value)
    {
        EngineStore.Put("Etax/" + name, value.ToString(CultureInfo.InvariantCulture));
        EngineStore.Save();
    }

    /// <summary>
    /// The code of the longest place name the address starts with; empty when none matches.
    /// </summary>
    public sbyte* SearchJISAreaCode(string address)
    {
        var match = EngineStore.Under("JisAreaCode")
            .Where(e => (address ?? "").StartsWith(e.Key, StringComparison.Ordinal))
            .OrderByDescending(e => e.Key.Length).FirstOrDefault();
        return NativeObjects.State<NativeText>(state).Keep(match.Value);
    }
}

/// <summary>
/// E-filing status rows: the form ids kept, each with the time it was last output (an OLE date).
/// </summary>
public unsafe struct CEtaxStatusAdapter
{
    private IntPtr state;

    public static CEtaxStatusAdapter* New()
    {
        return NativeObjects.New<CEtaxStatusAdapter>(new RecordList("EtaxStatus") { Prefix = "EtaxStatus" });
    }

    public static void Delete(CEtaxStatusAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    public int Query()
    {
        NativeObjects.State<RecordList>(state).Refresh();
        return 1;
    }

    public int GetCount()
    {
        return NativeObjects.State<RecordList>(state).Ids.Count;
    }

    public int GetID(int row)
    {
        return NativeObjects.State<RecordList>(state).Ids[row];
    }

    /// <summary>
    /// Stamps one form; 0 clears its time.
    /// </summary>
    public void UpdateTimeStamp(int id, double timeStamp)
    {
        EngineStore.Put(EngineStore.Key("EtaxStatus", id), timeStamp.ToString("R", CultureInfo.InvariantCulture));
        EngineStore.Save();
    }
}

/// <summary>
/// The help viewer: not rebuilt, so nothing is shown.
/// </summary>
public unsafe struct CHelpAdapter
{
    private IntPtr state;

    public static CHelpAdapter* New()
    {
        return NativeObjects.New<CHelpAdapter>(new object());
    }

    public static void Delete(CHelpAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public void ShowHelpByUrl(IntPtr hwnd, string url)
    {
    }

    public void ShowHelpById(IntPtr hwnd, uint helpId)
    {
    }
}
