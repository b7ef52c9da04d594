// Stand-in for the accounting program's native database engine under part 102: the database
// controller (open while OBTATO_SHOTOKU_DATA_FOLDER names an existing folder, see EngineStore), the
// test-database handle of DBTestLib, and the return-form tables of the income-tax return (B):
// tables by id under the current year, and the old (H21) header and dependant records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

public struct CDataCtrlAdapter
{
    private IntPtr state;
}

public struct DBTest
{
    private IntPtr state;
}

internal static unsafe partial class Module1
{
    internal static CDataCtrlAdapter* NewCDataCtrlAdapter()
    {
        return NativeObjects.New<CDataCtrlAdapter>(new object());
    }

    internal static void deleteCDataCtrlAdapter(CDataCtrlAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    internal static bool isOpenDatabase(CDataCtrlAdapter* adapter)
    {
        return EngineStore.IsOpen;
    }
}

internal static unsafe partial class NativeModule
{
    // Handles still held; releasing one twice frees it once.
    private static readonly HashSet<IntPtr> dbTests = new HashSet<IntPtr>();

    internal static DBTest* DBTestObtain()
    {
        DBTest* test = NativeObjects.New<DBTest>(new object());
        lock (dbTests)
        {
            dbTests.Add((IntPtr)test);
        }
        return test;
    }

    /// <summary>
    /// Closes the test database; the stand-in holds nothing open for it.
    /// </summary>
    internal static void DBTestDispose(DBTest* test)
    {
    }

    internal static void DBTestRelease(DBTest* test)
    {
        lock (dbTests)
        {
            if (dbTests.Remove((IntPtr)test))
            {
                NativeObjects.Delete(test);
            }
        }
    }
}

/// <summary>
/// Return-form tables: "KsbTable/nendo/id" holds the bytes of one table of one year,
/// "KsbH21/Shinkokusho1" and "KsbH21/FuyoJoho" the old records. The current year id is the
/// business setting "Jigyosho/NendoId".
/// </summary>
public unsafe struct CKsbShinkokushoAdapter
{
    private IntPtr state;

    public static CKsbShinkokushoAdapter* New()
    {
        return NativeObjects.New<CKsbShinkokushoAdapter>(new object());
    }

    public static void Delete(CKsbShinkokushoAdapter* adapter)
    {
        NativeObjects.Delete(adapter);
    }

    public int Open()
    {
        return EngineStore.IsOpen ? 1 : 0;
    }

    public int GetCurrentNendoId()
    {
        return EngineStore.GetInt("Jigyosho/NendoId", 0);
    }

    private string TableKey(int id)
    {
        return EngineStore.Key("KsbTable", GetCurrentNendoId(), id);
    }

    public int GetTableSize(int id)
    {
        string value = EngineStore.Get(TableKey(id));
        return value == null ? 0 : Convert.FromBase64String(value).Length;
    }

    /// <summary>
    /// Copies at most size bytes of table id into buffer and returns how many.
    /// </summary>
    public int GetTable(int id, byte* buffer, int size)
    {
        string value = EngineStore.Get(TableKey(id));
        if (value == null)
        {
            return 0;
        }
        byte[] bytes = Convert.FromBase64String(value);
        int count = Math.Min(size, bytes.Length);
        Marshal.Copy(bytes, 0, (IntPtr)buffer, count);
        return count;
    }

    public int SetTable(int id, byte* buffer, int size)
    {
        EngineStore.Write(TableKey(id), buffer, size);
        EngineStore.Save();
        return 1;
    }

    public void DelTable(int id)
    {
        EngineStore.Put(TableKey(id), null);
        EngineStore.Save();
    }

    /// <summary>
    /// Fills both records from the old return's data; 0 when there is none.
    /// </summary>
    public int GetShinkokushoDataH21(KsbShinkokusho1Table* shinkokusho1, KsbFuyoJohoTable* fuyoJoho)
    {
        if (!EngineStore.Read("KsbH21/Shinkokusho1", shinkokusho1, 948))
        {
            return 0;
        }
        EngineStore.Read("KsbH21/FuyoJoho", fuyoJoho, 493);
        return 1;
    }

    public void DeleteShinkokushoDataH21()
    {
        EngineStore.RemoveUnder("KsbH21");
        EngineStore.Save();
    }

    /// <summary>
    /// True when tables of a year before the current one are kept.
    /// </summary>
    public bool IsExistPastYearData()
    {
        int current = GetCurrentNendoId();
        return EngineStore.Under("KsbTable").Any(e => int.Parse(e.Key.Split('/')[0]) < current);
    }
}
