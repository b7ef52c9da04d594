// Stand-in for the accounting program's native database engine under part 102 (the routines that
// 102 calls as Module1.… and NativeModule.…): its store. It keeps every record the adapters write,
// by key, in memory and in the data file ShotokuData.xml (one <Entry Key=… Value=…/> per record; a
// binary record is kept as base64, a setting as plain text). The environment variable
// OBTATO_SHOTOKU_DATA_FOLDER names the data folder; the database counts as open while it names a
// folder that exists. The file is read again whenever that folder or the file's time changes.
// Records the accounting program itself keeps (business settings, accounts, balances, display items,
// fixed assets) are given back from the data file when it holds them; nothing is made up here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

internal static class EngineStore
{
    public const string FolderSetting = "OBTATO_SHOTOKU_DATA_FOLDER";
    public const string FileName = "ShotokuData.xml";

    private static readonly object sync = new object();
    private static readonly SortedDictionary<string, string> entries = new SortedDictionary<string, string>(StringComparer.Ordinal);
    private static string loadedPath;
    private static DateTime loadedStamp;

    private static string DataFile
    {
        get
        {
            string folder = Environment.GetEnvironmentVariable(FolderSetting);
            return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null : Path.Combine(folder, FileName);
        }
    }

    public static bool IsOpen
    {
        get { return DataFile != null; }
    }

    /// <summary>
    /// Brings the entries in step with the data file of the folder the setting names now.
    /// </summary>
    private static SortedDictionary<string, string> Current()
    {
        string path = DataFile;
        DateTime stamp = path != null && File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
        if (path != loadedPath || stamp != loadedStamp)
        {
            entries.Clear();
            if (stamp != DateTime.MinValue)
            {
                foreach (XElement e in XDocument.Load(path).Root.Elements("Entry"))
                {
                    entries[(string)e.Attribute("Key")] = (string)e.Attribute("Value") ?? "";
                }
            }
            loadedPath = path;
            loadedStamp = stamp;
        }
        return entries;
    }

    /// <summary>
    /// Writes every entry to the data file.
    /// </summary>
    public static void Save()
    {
        lock (sync)
        {
            string path = loadedPath;
            if (path == null || path != DataFile)
            {
                return;
            }
            new XDocument(new XElement("ShotokuData",
                entries.Select(e => new XElement("Entry", new XAttribute("Key", e.Key), new XAttribute("Value", e.Value))))).Save(path);
            loadedStamp = File.GetLastWriteTimeUtc(path);
        }
    }

    public static string Key(params object[] parts)
    {
        return string.Join("/", parts.Select(p => p is int ? ((int)p).ToString("D10", CultureInfo.InvariantCulture) : Convert.ToString(p, CultureInfo.InvariantCulture)));
    }

    public static string Get(string key)
    {
        lock (sync)
        {
            string value;
            return Current().TryGetValue(key, out value) ? value : null;
        }
    }

    /// <summary>
    /// Sets one entry in memory; null removes it. Save writes it out.
    /// </summary>
    public static void Put(string key, string value)
    {
        lock (sync)
        {
            if (value == null)
            {
                Current().Remove(key);
            }
            else
            {
                Current()[key] = value;
            }
        }
    }

    /// <summary>
    /// The entries whose key starts with prefix + "/", in key order, with the rest of the key.
    /// </summary>
    public static List<KeyValuePair<string, string>> Under(string prefix)
    {
        lock (sync)
        {
            string start = prefix + "/";
            return Current().Where(e => e.Key.StartsWith(start, StringComparison.Ordinal))
                .Select(e => new KeyValuePair<string, string>(e.Key.Substring(start.Length), e.Value)).ToList();
        }
    }

    public static void RemoveUnder(string prefix)
    {
        lock (sync)
        {
            foreach (var e in Under(prefix))
            {
                entries.Remove(prefix + "/" + e.Key);
            }
        }
    }

    public static int GetInt(string key, int defaultValue)
    {
        string value = Get(key);
        int result;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    public static double GetDouble(string key)
    {
        string value = Get(key);
        double result;
        return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
    }

    /// <summary>
    /// Copies a stored record into a native block; false when there is none.
    /// </summary>
    public static unsafe bool Read(string key, void* dst, int size)
    {
        string value = Get(key);
        if (value == null)
        {
            return false;
        }
        byte[] bytes = Convert.FromBase64String(value);
        Marshal.Copy(bytes, 0, (IntPtr)dst, Math.Min(size, bytes.Length));
        return true;
    }

    public static unsafe void Write(string key, void* src, int size)
    {
        byte[] bytes = new byte[size];
        Marshal.Copy((IntPtr)src, bytes, 0, size);
        Put(key, Convert.ToBase64String(bytes));
    }
}

/// <summary>
/// Native objects of the stand-in: a block holding one handle to the object's managed state.
/// </summary>
internal static unsafe class NativeObjects
{
    public static T* New<T>(object state) where T : unmanaged
    {
        IntPtr* block = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size);
        *block = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        return (T*)block;
    }

    public static TState State<TState>(IntPtr handle)
    {
        return (TState)GCHandle.FromIntPtr(handle).Target;
    }

    public static TState State<TState>(void* block)
    {
        return State<TState>(*(IntPtr*)block);
    }

    public static void Delete(void* block)
    {
        if (block == null)
        {
            return;
        }
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)block);
        (handle.Target as IDisposable)?.Dispose();
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)block);
    }
}

/// <summary>
/// Zero-terminated native text in the system code page (the one new string(sbyte*) reads),
/// owned by the object that handed it out until that object is deleted.
/// </summary>
internal unsafe class NativeText : IDisposable
{
    private readonly List<IntPtr> blocks = new List<IntPtr>();

    public sbyte* Keep(string text)
    {
        byte[] bytes = Encoding.Default.GetBytes(text ?? "");
        IntPtr block = Marshal.AllocHGlobal(bytes.Length + 1);
        Marshal.Copy(bytes, 0, block, bytes.Length);
        ((byte*)block)[bytes.Length] = 0;
        blocks.Add(block);
        return (sbyte*)block;
    }

    public void Dispose()
    {
        foreach (IntPtr block in blocks)
        {
            Marshal.FreeHGlobal(block);
        }
        blocks.Clear();
    }
}
