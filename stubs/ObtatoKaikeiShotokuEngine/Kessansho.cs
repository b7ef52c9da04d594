// Stand-in for the accounting program's native database engine under part 102: the statement
// (kessansho) side. It keeps the rows the adapters write and gives them back: display items
// ("KessanShoItem/type/kind/id"), statement accounts ("KessanShoKamoku/type/kind/kanjoId"), output
// values by id and row ("Output/type/kind/id/row", "CommonOutput/kind/id/row"; set values wait for
// Update), monthly breakdowns ("Tsukibetsu/id", "TsukibetsuKamoku/id"), depreciation rows
// ("GenkaShokyaku/type/id") and real-estate income rows ("Fudosan/id"). Text never saved comes
// back as empty text. It computes no tax rules: SumUp works out only the wage, family-employee and
// rent totals the statements read back (see OutputValues.SumUp), again whenever a row they add up
// is stored, and a total only adds up the amount columns of the rows.
// All of it is kept in the data file of the folder that OBTATO_SHOTOKU_DATA_FOLDER names (see
// EngineStore).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// The managed state of one list adapter: its key prefix and the ids it last read.
/// </summary>
internal sealed unsafe class RecordList
{
    public readonly string Type;
    public string Prefix;
    public List<int> Ids = new List<int>();

    public RecordList(string type)
    {
        Type = type;
    }

    public void Refresh()
    {
        Ids = EngineStore.Under(Prefix).Select(e => int.Parse(e.Key, CultureInfo.InvariantCulture)).ToList();
    }

    public bool Exists(int id)
    {
        return EngineStore.Get(EngineStore.Key(Prefix, id)) != null;
    }

    public bool Read(int id, void* record, int size)
    {
        return EngineStore.Read(EngineStore.Key(Prefix, id), record, size);
    }

    public void Write(int id, void* record, int size)
    {
        EngineStore.Write(EngineStore.Key(Prefix, id), record, size);
        EngineStore.Save();
    }

    public bool Remove(int id)
    {
        if (!Exists(id))
        {
            return false;
        }
        EngineStore.Put(EngineStore.Key(Prefix, id), null);
        EngineStore.Save();
        return true;
    }

    /// <summary>
    /// Zeroes total and adds up the doubles at the given offsets over every row.
    /// </summary>
    public void Total(byte* total, int size, params int[] offsets)
    {
        for (int i = 0; i < size; i++)
        {
            total[i] = 0;
        }
        byte* row = stackalloc byte[size];
        foreach (var entry in EngineStore.Under(Prefix))
        {
            byte[] bytes = Convert.FromBase64String(entry.Value);
            Marshal.Copy(bytes, 0, (IntPtr)row, Math.Min(size, bytes.Length));
            foreach (int offset in offsets)
            {
                *(double*)(total + offset) += *(double*)(row + offset);
            }
        }
    }
}

/// <summary>
/// Values of an output manager by id and row; set values wait here until Update writes them, and
/// ReloadCache drops them.
/// </summary>
internal sealed unsafe class OutputValues : IDisposable
{
    public readonly string Type;
    public string Prefix;
    public readonly NativeText Text = new NativeText();
    private readonly Dictionary<string, string> pending = new Dictionary<string, string>();

    public OutputValues(string type)
    {
        Type = type;
    }

    public string Get(int id, int row)
    {
        string value;
        string key = EngineStore.Key(Prefix, id, row);
        return pending.TryGetValue(key, out value) ? value : EngineStore.Get(key);
    }

    /// <summary>
    /// Keeps a value until Update; a value that totals add up works those totals out again (and
    /// the column totals of a row total it changes).
    /// </summary>
    public void Set(int id, int row, string value)
    {
        pending[EngineStore.Key(Prefix, id, row)] = value;
        foreach (int[] total in RowTotals.Where(total => total[1] == id || total[2] == id))
        {
            SumRow(total, row);
            foreach (int[] column in ColumnTotals.Where(column => column[1] == total[0]))
            {
                SumColumn(column);
            }
        }
        foreach (int[] column in ColumnTotals.Where(column => column[1] == id))
        {
            SumColumn(column);
        }
    }

    public int GetInt(int id, int row)
    {
        int value;
        return int.TryParse(Get(id, row), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
    }

    public void SetInt(int id, int row, int value)
    {
        Set(id, row, value.ToString(CultureInfo.InvariantCulture));
    }

    public void GetLong(int id, int row, PsLong* value)
    {
        int number;
        bool isValue = int.TryParse(Get(id, row), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        *(int*)value = isValue ? number : 0;
        *((int*)value + 1) = isValue ? 0 : 1;
    }

    public void SetLong(int id, int row, PsLong* value)
    {
        Set(id, row, *((int*)value + 1) != 0 ? "" : (*(int*)value).ToString(CultureInfo.InvariantCulture));
    }

    public void GetDouble(int id, int row, PsDouble* value)
    {
        double? number = Number(id, row);
        *(double*)value = number ?? 0;
        *(int*)((byte*)value + 8) = number.HasValue ? 0 : 1;
    }

    public void SetDouble(int id, int row, PsDouble* value)
    {
        Set(id, row, DoubleText(value));
    }

    /// <summary>
    /// A value of the manager that has a name instead of an id ("prefix/name").
    /// </summary>
    public void SetDouble(string name, PsDouble* value)
    {
        pending[Prefix + "/" + name] = DoubleText(value);
    }

    private static string DoubleText(PsDouble* value)
    {
        return *(int*)((byte*)value + 8) != 0 ? "" : (*(double*)value).ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The text of id and row; empty text for one never saved.
    /// </summary>
    public sbyte* GetString(int id, int row)
    {
        return Text.Keep(Get(id, row));
    }

    // The totals the statements read back after SumUp, by output id. A row total adds two columns
    // of its row (pay and bonus); a column total adds one column over every row. White general:
    // wages 5100-5107, family employees 5160-5163, rent 5270-5276; white real estate: 15130-15137,
    // 15170-15173, 15310-15316; blue general: wages 1210-1217, family employees 1230-1237, rent
    // 1380-1386; blue real estate: 11230-11236, 11260-11265, 11350-11356; blue farming: hired hands
    // 21290-21296, family employees 21330-21337, rent 21490-21494.
    private static readonly int[][] RowTotals =
    {
        new[] { 5106, 5104, 5105 }, new[] { 15136, 15134, 15135 }, new[] { 1216, 1214, 1215 }, new[] { 1236, 1234, 1235 },
        new[] { 11235, 11233, 11234 }, new[] { 11266, 11264, 11265 }, new[] { 21295, 21293, 21294 }, new[] { 21336, 21334, 21335 },
    };

    private static readonly int[][] ColumnTotals =
    {
        new[] { 5120, 5103 }, new[] { 5121, 5104 }, new[] { 5122, 5105 }, new[] { 5123, 5106 }, new[] { 5124, 5107 },
        new[] { 5164, 5163 }, new[] { 5277, 5276 },
        new[] { 15150, 15133 }, new[] { 15151, 15134 }, new[] { 15152, 15135 }, new[] { 15153, 15136 }, new[] { 15154, 15137 },
        new[] { 15174, 15173 }, new[] { 15317, 15316 },
        new[] { 1387, 1386 },
        new[] { 11237, 11232 }, new[] { 11238, 11233 }, new[] { 11239, 11234 }, new[] { 11240, 11235 }, new[] { 11241, 11236 },
        new[] { 11357, 11356 },
        new[] { 21310, 21292 }, new[] { 21311, 21293 }, new[] { 21312, 21294 }, new[] { 21313, 21295 }, new[] { 21314, 21296 },
        new[] { 21350, 21333 }, new[] { 21351, 21334 }, new[] { 21352, 21335 }, new[] { 21353, 21336 }, new[] { 21354, 21337 },
        new[] { 21495, 21494 },
    };

    /// <summary>
    /// Works out the totals from the values held and set, row totals first; a total of nothing is
    /// empty. The totals wait for Update like set values.
    /// </summary>
    public void SumUp()
    {
        foreach (int[] total in RowTotals)
        {
            int rows = Math.Max(GetRowCount(total[1]), GetRowCount(total[2]));
            for (int row = 0; row < rows; row++)
            {
                SumRow(total, row);
            }
        }
        foreach (int[] total in ColumnTotals)
        {
            SumColumn(total);
        }
    }

    private void SumRow(int[] total, int row)
    {
        SetTotal(total[0], row, new[] { Number(total[1], row), Number(total[2], row) });
    }

    private void SumColumn(int[] total)
    {
        SetTotal(total[0], 0, Enumerable.Range(0, GetRowCount(total[1])).Select(row => Number(total[1], row)));
    }

    /// <summary>The number held for id and row; null for none or for text that is no number.</summary>
    private double? Number(int id, int row)
    {
        double number;
        return double.TryParse(Get(id, row), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : (double?)null;
    }

    private void SetTotal(int id, int row, IEnumerable<double?> values)
    {
        List<double> held = values.Where(v => v.HasValue).Select(v => v.Value).ToList();
        if (held.Count > 0 || Get(id, row) != null)
        {
            pending[EngineStore.Key(Prefix, id, row)] = held.Count > 0 ? held.Sum().ToString("R", CultureInfo.InvariantCulture) : "";
        }
    }

    /// <summary>
    /// One more than the highest row that holds a value of id.
    /// </summary>
    public int GetRowCount(int id)
    {
        string idKey = EngineStore.Key(Prefix, id) + "/";
        IEnumerable<string> rows = EngineStore.Under(EngineStore.Key(Prefix, id)).Select(e => e.Key)
            .Concat(pending.Keys.Where(k => k.StartsWith(idKey, StringComparison.Ordinal)).Select(k => k.Substring(idKey.Length)));
        return rows.Select(r => int.Parse(r, CultureInfo.InvariantCulture) + 1).DefaultIfEmpty(0).Max();
    }

    public int Update()
    {
        foreach (var value in pending)
        {
            EngineStore.Put(value.Key, value.Value);
        }
        pending.Clear();
        EngineStore.Save();
        return 1;
    }

    public void Reload()
    {
        pending.Clear();
    }

    public void Dispose()
    {
        Text.Dispose();
    }
}

public unsafe struct CPsKessanShoItemAdapter
{
    private IntPtr state;

    private RecordList S
    {
        get { return NativeObjects.State<RecordList>(state); }
    }

    public static void Delete(CPsKessanShoItemAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open(byte kind)
    {
        if (!EngineStore.IsOpen)
        {
            return 0;
        }
        S.Prefix = EngineStore.Key("KessanShoItem", S.Type, (int)kind);
        return 1;
    }

    public int Query()
    {
        S.Refresh();
        return 1;
    }

    public int GetCount()
    {
        return S.Ids.Count;
    }

    public int GetID(int row)
    {
        return S.Ids[row];
    }

    public int QueryByKey(int id, PsKessanShoItemRecord* record)
    {
        return S.Read(id, record, 54) ? 1 : 0;
    }

    /// <summary>
    /// Rewrites a display item the data holds; 0 for an id it does not hold.
    /// </summary>
    public int Modify(PsKessanShoItemRecord* record)
    {
        int id = *(int*)record;
        if (!S.Exists(id))
        {
            return 0;
        }
        S.Write(id, record, 54);
        return 1;
    }
}

public unsafe struct CPsKessanShoItemAdapter_Ippan
{
    private IntPtr state;

    public static CPsKessanShoItemAdapter_Ippan* New()
    {
        return NativeObjects.New<CPsKessanShoItemAdapter_Ippan>(new RecordList("Ippan"));
    }
}

public unsafe struct CPsKessanShoItemAdapter_Nogyo
{
    private IntPtr state;

    public static CPsKessanShoItemAdapter_Nogyo* New()
    {
        return NativeObjects.New<CPsKessanShoItemAdapter_Nogyo>(new RecordList("Nogyo"));
    }
}

public unsafe struct CPsKessanShoItemAdapter_Fudosan
{
    private IntPtr state;

    public static CPsKessanShoItemAdapter_Fudosan* New()
    {
        return NativeObjects.New<CPsKessanShoItemAdapter_Fudosan>(new RecordList("Fudosan"));
    }
}

public struct CPsKessanShoKamokuAdapter
{
    private IntPtr state;
}

public struct CPsKessanShoOutputManager
{
    private IntPtr state;
}

public struct CPsKessanShoTsukibetsuAdapter
{
    private IntPtr state;
}

public struct CKamokuIdListAdapter
{
    private IntPtr state;
}

internal static unsafe partial class Module1
{
    // Statement accounts, keyed by their kanjo id (the int at 0 of the record).

    internal static CPsKessanShoKamokuAdapter* CreateKessanShoKamokuAdapter_Fudosan()
    {
        return NativeObjects.New<CPsKessanShoKamokuAdapter>(new RecordList("Fudosan"));
    }

    internal static CPsKessanShoKamokuAdapter* CreateKessanShoKamokuAdapter_Ippan()
    {
        return NativeObjects.New<CPsKessanShoKamokuAdapter>(new RecordList("Ippan"));
    }

    internal static CPsKessanShoKamokuAdapter* CreateKessanShoKamokuAdapter_Nogyo()
    {
        return NativeObjects.New<CPsKessanShoKamokuAdapter>(new RecordList("Nogyo"));
    }

    internal static void DeleteKessanShoKamokuAdapter(CPsKessanShoKamokuAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int KessanShoKamoku_Open(CPsKessanShoKamokuAdapter* adapter, byte kind)
    {
        if (!EngineStore.IsOpen)
        {
            return 0;
        }
        RecordList list = NativeObjects.State<RecordList>(adapter);
        list.Prefix = EngineStore.Key("KessanShoKamoku", list.Type, (int)kind);
        return 1;
    }

    internal static int KessanShoKamoku_Query(CPsKessanShoKamokuAdapter* adapter)
    {
        NativeObjects.State<RecordList>(adapter).Refresh();
        return 1;
    }

    internal static int KessanShoKamoku_GetCount(CPsKessanShoKamokuAdapter* adapter)
    {
        return NativeObjects.State<RecordList>(adapter).Ids.Count;
    }

    internal static int KessanShoKamoku_GetId(CPsKessanShoKamokuAdapter* adapter, int index)
    {
        return NativeObjects.State<RecordList>(adapter).Ids[index];
    }

    internal static void KessanShoKamoku_GetRecord(CPsKessanShoKamokuAdapter* adapter, int id, PsKessanShoKamokuRecord* record)
    {
        NativeObjects.State<RecordList>(adapter).Read(id, record, 13);
    }

    /// <summary>Modify: rewrites an account the statement holds.</summary>
    internal static int KessanShoKamoku_Modify(CPsKessanShoKamokuAdapter* adapter, PsKessanShoKamokuRecord* record)
    {
        RecordList list = NativeObjects.State<RecordList>(adapter);
        if (!list.Exists(*(int*)record))
        {
            return 0;
        }
        list.Write(*(int*)record, record, 13);
        return 1;
    }

    /// <summary>Append: adds an account the statement does not hold yet.</summary>
    internal static int KessanShoKamoku_Append(CPsKessanShoKamokuAdapter* adapter, PsKessanShoKamokuRecord* record)
    {
        RecordList list = NativeObjects.State<RecordList>(adapter);
        if (list.Exists(*(int*)record))
        {
            return 0;
        }
        list.Write(*(int*)record, record, 13);
        return 1;
    }

    // Output managers.

    private static OutputValues Values(CPsKessanShoOutputManager* manager)
    {
        return NativeObjects.State<OutputValues>(manager);
    }

    internal static CPsKessanShoOutputManager* CreateKessanShoOutputManager_Nogyo()
    {
        return NativeObjects.New<CPsKessanShoOutputManager>(new OutputValues("Nogyo"));
    }

    internal static CPsKessanShoOutputManager* CreateKessanShoOutputManager_Fudosan()
    {
        return NativeObjects.New<CPsKessanShoOutputManager>(new OutputValues("Fudosan"));
    }

    internal static CPsKessanShoOutputManager* CreateKessanShoOutputManager_Ippan()
    {
        return NativeObjects.New<CPsKessanShoOutputManager>(new OutputValues("Ippan"));
    }

    internal static void DeleteKessanShoOutputManager(CPsKessanShoOutputManager* manager)
    {
        NativeObjects.Delete(manager);
    }

    internal static int KessanShoOutput_Open(CPsKessanShoOutputManager* manager, byte kind)
    {
        if (!EngineStore.IsOpen)
        {
            return 0;
        }
        Values(manager).Prefix = EngineStore.Key("Output", Values(manager).Type, (int)kind);
        return 1;
    }

    /// <summary>SumUp: the statements' totals (see OutputValues.SumUp); the rest stays as stored.</summary>
    internal static int KessanShoOutput_SumUp(CPsKessanShoOutputManager* manager)
    {
        Values(manager).SumUp();
        return 1;
    }

    internal static sbyte* KessanShoOutput_GetString(CPsKessanShoOutputManager* manager, int id, int row)
    {
        return Values(manager).GetString(id, row);
    }

    internal static int KessanShoOutput_GetDate(CPsKessanShoOutputManager* manager, int id, int row)
    {
        return Values(manager).GetInt(id, row);
    }

    internal static int KessanShoOutput_GetBoolean(CPsKessanShoOutputManager* manager, int id, int row)
    {
        return Values(manager).GetInt(id, row);
    }

    internal static int KessanShoOutput_GetKBN(CPsKessanShoOutputManager* manager, int id, int row)
    {
        return Values(manager).GetInt(id, row);
    }

    internal static int KessanShoOutput_GetRowCount(CPsKessanShoOutputManager* manager, int id)
    {
        return Values(manager).GetRowCount(id);
    }

    /// <summary>
    /// The income before the deduction, as the data holds it ("…/KojoMaeAmount").
    /// </summary>
    internal static double KessanShoOutput_GetKojoMaeAmount(CPsKessanShoOutputManager* manager)
    {
        return EngineStore.GetDouble(Values(manager).Prefix + "/KojoMaeAmount");
    }

    internal static void KessanShoOutput_SetDate(CPsKessanShoOutputManager* manager, int id, int date, int row)
    {
        Values(manager).SetInt(id, row, date);
    }

    internal static void KessanShoOutput_SetBoolean(CPsKessanShoOutputManager* manager, int id, int value, int row)
    {
        Values(manager).SetInt(id, row, value);
    }

    internal static void KessanShoOutput_SetKBN(CPsKessanShoOutputManager* manager, int id, byte value, int row)
    {
        Values(manager).SetInt(id, row, value);
    }

    internal static int KessanShoOutput_Update(CPsKessanShoOutputManager* manager)
    {
        return Values(manager).Update();
    }

    internal static void KessanShoOutput_ReloadCache(CPsKessanShoOutputManager* manager)
    {
        Values(manager).Reload();
    }

    internal static void KessanShoOutput_GetLong(CPsKessanShoOutputManager* manager, int id, int row, PsLong* value)
    {
        Values(manager).GetLong(id, row, value);
    }

    internal static void KessanShoOutput_GetDouble(CPsKessanShoOutputManager* manager, int id, int row, PsDouble* value)
    {
        Values(manager).GetDouble(id, row, value);
    }

    internal static void KessanShoOutput_SetString(CPsKessanShoOutputManager* manager, int id, string value, int row)
    {
        Values(manager).Set(id, row, value ?? "");
    }

    internal static void KessanShoOutput_SetLong(CPsKessanShoOutputManager* manager, int id, PsLong* value, int row)
    {
        Values(manager).SetLong(id, row, value);
    }

    internal static void KessanShoOutput_SetDouble(CPsKessanShoOutputManager* manager, int id, PsDouble* value, int row)
    {
        Values(manager).SetDouble(id, row, value);
    }

    /// <summary>
    /// Keeps the deductions ("…/KojoAmount", "…/FudosanKojoAmount") until Update.
    /// </summary>
    internal static void KessanShoOutput_SetKojoAmount(CPsKessanShoOutputManager* manager, PsDouble* kojoAmount, PsDouble* fudosanKojoAmount)
    {
        OutputValues values = Values(manager);
        values.SetDouble("KojoAmount", kojoAmount);
        values.SetDouble("FudosanKojoAmount", fudosanKojoAmount);
    }

    // Monthly breakdowns and their account id lists.

    internal static CPsKessanShoTsukibetsuAdapter* CreateTsukibetsuAdapter()
    {
        return NativeObjects.New<CPsKessanShoTsukibetsuAdapter>(new object());
    }

    internal static void DeleteTsukibetsuAdapter(CPsKessanShoTsukibetsuAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static int IsTsukibetsuAdapterOpened(CPsKessanShoTsukibetsuAdapter* adapter)
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    /// <summary>
    /// Fills the breakdown id and its accounts; one the data does not hold comes back empty with
    /// its id.
    /// </summary>
    internal static int Tsukibetsu_Get(CPsKessanShoTsukibetsuAdapter* adapter, int id, PsTsukibetsuRecord* record, CKamokuIdListAdapter* kamokuIds)
    {
        List<int> ids = NativeObjects.State<List<int>>(kamokuIds);
        ids.Clear();
        if (!EngineStore.Read(EngineStore.Key("Tsukibetsu", id), record, 49))
        {
            *(int*)record = id;
            return 0;
        }
        string list = EngineStore.Get(EngineStore.Key("TsukibetsuKamoku", id));
        if (!string.IsNullOrEmpty(list))
        {
            ids.AddRange(list.Split(',').Select(s => int.Parse(s, CultureInfo.InvariantCulture)));
        }
        return 1;
    }

    internal static int Tsukibetsu_Set(CPsKessanShoTsukibetsuAdapter* adapter, int id, PsTsukibetsuRecord* record, CKamokuIdListAdapter* kamokuIds)
    {
        List<int> ids = NativeObjects.State<List<int>>(kamokuIds);
        EngineStore.Write(EngineStore.Key("Tsukibetsu", id), record, 49);
        EngineStore.Put(EngineStore.Key("TsukibetsuKamoku", id), string.Join(",", ids.Select(i => i.ToString(CultureInfo.InvariantCulture))));
        EngineStore.Save();
        return 1;
    }

    internal static CKamokuIdListAdapter* NewKamokuIdList()
    {
        return NativeObjects.New<CKamokuIdListAdapter>(new List<int>());
    }

    internal static void DeleteKamokuIdList(CKamokuIdListAdapter* list)
    {
        NativeObjects.Delete(list);
    }

    internal static int KamokuIdList_GetId(CKamokuIdListAdapter* list, int index)
    {
        return NativeObjects.State<List<int>>(list)[index];
    }

    internal static void KamokuIdList_Add(CKamokuIdListAdapter* list, int id)
    {
        NativeObjects.State<List<int>>(list).Add(id);
    }

    internal static int KamokuIdList_GetCount(CKamokuIdListAdapter* list)
    {
        return NativeObjects.State<List<int>>(list).Count;
    }

    internal static void KamokuIdList_Clear(CKamokuIdListAdapter* list)
    {
        NativeObjects.State<List<int>>(list).Clear();
    }
}

/// <summary>
/// Blue-return extra output values of one return kind.
/// </summary>
public unsafe struct CPsKessanShoCommonOutputManager
{
    private IntPtr state;

    private OutputValues S
    {
        get { return NativeObjects.State<OutputValues>(state); }
    }

    public static CPsKessanShoCommonOutputManager* New()
    {
        return NativeObjects.New<CPsKessanShoCommonOutputManager>(new OutputValues("Common"));
    }

    public static void Delete(CPsKessanShoCommonOutputManager* manager)
    {
        NativeObjects.Delete(manager);
    }

    public int Open(byte kind)
    {
        if (!EngineStore.IsOpen)
        {
            return 0;
        }
        S.Prefix = EngineStore.Key("CommonOutput", (int)kind);
        return 1;
    }

    public sbyte* GetString(int id, int row)
    {
        return S.GetString(id, row);
    }

    public int GetKBN(int id, int row)
    {
        return S.GetInt(id, row);
    }

    public int GetRowCount(int id)
    {
        return S.GetRowCount(id);
    }

    public void GetDouble(int id, int row, PsDouble* value)
    {
        S.GetDouble(id, row, value);
    }

    public void SetString(int id, string value, int row)
    {
        S.Set(id, row, value ?? "");
    }

    public void SetDouble(int id, PsDouble* value, int row)
    {
        S.SetDouble(id, row, value);
    }

    public void SetKBN(int id, byte value, int row)
    {
        S.SetInt(id, row, value);
    }

    public int Update()
    {
        return S.Update();
    }

    public void ReloadCache()
    {
        S.Reload();
    }
}

/// <summary>
/// Depreciation rows of one statement kind, as the data holds them.
/// </summary>
public unsafe struct CPsGenkaShokyakuListAdapter
{
    private IntPtr state;

    private RecordList S
    {
        get { return NativeObjects.State<RecordList>(state); }
    }

    public static CPsGenkaShokyakuListAdapter* New(PsKessanShoType type)
    {
        return NativeObjects.New<CPsGenkaShokyakuListAdapter>(new RecordList(type.ToString()));
    }

    public static void Delete(CPsGenkaShokyakuListAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        if (!EngineStore.IsOpen)
        {
            return 0;
        }
        S.Prefix = EngineStore.Key("GenkaShokyaku", S.Type);
        return 1;
    }

    public int QueryCache()
    {
        S.Refresh();
        return 1;
    }

    public int GetCount()
    {
        return S.Ids.Count;
    }

    public int GetID(int row)
    {
        return S.Ids[row];
    }

    public void Query(int id, PsGenkaShokyakuRecord* record)
    {
        S.Read(id, record, 377);
    }

    /// <summary>
    /// Adds up the amount columns of every row.
    /// </summary>
    public void GetTotal(PsGenkaShokyakuRecord* total)
    {
        S.Total((byte*)total, 377, 76, 84, 92, 123, 131, 139, 155, 163);
    }

    public void ReloadCache()
    {
        S.Refresh();
    }
}

/// <summary>
/// Real-estate income rows: Append gives a row the next id, Modify rewrites a row but keeps its
/// order (the int at 5), ModifyOrder sets only the order.
/// </summary>
public unsafe struct CFudosanShotokuAdapter
{
    private const int Size = 279;
    private const int OrderOffset = 5;

    private IntPtr state;

    private RecordList S
    {
        get { return NativeObjects.State<RecordList>(state); }
    }

    public static CFudosanShotokuAdapter* New()
    {
        return NativeObjects.New<CFudosanShotokuAdapter>(new RecordList("Fudosan") { Prefix = "Fudosan" });
    }

    public static void Delete(CFudosanShotokuAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    public int QueryCache()
    {
        S.Refresh();
        return 1;
    }

    public int GetCount()
    {
        return S.Ids.Count;
    }

    public int GetID(int row)
    {
        return S.Ids[row];
    }

    public void Query(int id, Ps_Fudosan_ShotokuUchiwakeRecord* record)
    {
        S.Read(id, record, Size);
    }

    public int Append(Ps_Fudosan_ShotokuUchiwakeRecord* record)
    {
        S.Refresh();
        int id = S.Ids.Count == 0 ? 1 : S.Ids.Max() + 1;
        *(int*)record = id;
        S.Write(id, record, Size);
        return 1;
    }

    public int Modify(Ps_Fudosan_ShotokuUchiwakeRecord* record)
    {
        int id = *(int*)record;
        byte* stored = stackalloc byte[Size];
        if (!S.Read(id, stored, Size))
        {
            return 0;
        }
        byte* copy = stackalloc byte[Size];
        Module1.Copy(copy, record, Size);
        *(int*)(copy + OrderOffset) = *(int*)(stored + OrderOffset);
        S.Write(id, copy, Size);
        return 1;
    }

    public int ModifyOrder(Ps_Fudosan_ShotokuUchiwakeRecord* record)
    {
        int id = *(int*)record;
        byte* stored = stackalloc byte[Size];
        if (!S.Read(id, stored, Size))
        {
            return 0;
        }
        *(int*)(stored + OrderOffset) = *(int*)((byte*)record + OrderOffset);
        S.Write(id, stored, Size);
        return 1;
    }

    public int Delete(int id)
    {
        return S.Remove(id) ? 1 : 0;
    }

    public void ReloadCache()
    {
        S.Refresh();
    }

    /// <summary>
    /// Adds up the five amount columns (month, year, deposit, renewal, rent) of every row.
    /// </summary>
    public void GetTotal(Ps_Fudosan_ShotokuUchiwakeRecord* total)
    {
        S.Total((byte*)total, Size, 197, 205, 213, 221, 229);
    }
}

internal static unsafe partial class NativeModule
{
    private static readonly NativeText rateText = new NativeText();

    /// <summary>
    /// The depreciation rate (the double at 105) as text, in a buffer the next call reuses.
    /// </summary>
    internal static sbyte* GetRateStr(PsGenkaShokyakuRecord* record)
    {
        double rate = *(double*)((byte*)record + 105);
        lock (rateText)
        {
            rateText.Dispose();
            return rateText.Keep(rate == 0 ? "" : rate.ToString("0.000", CultureInfo.InvariantCulture));
        }
    }
}
