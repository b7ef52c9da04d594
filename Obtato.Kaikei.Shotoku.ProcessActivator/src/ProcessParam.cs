/*
 * Launch options that travel from ProcessClient to ProcessHost. They are either serialized to one
 * line of Base64 for a pipe or passed directly into a new AppDomain. Serialize runs the object
 * through BinaryFormatter and then Base64, and Deserialize reverses both steps. On failure,
 * Deserialize attaches extra data to the exception and rethrows it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// プロセス起動時の設定オプションを文字列に直列化可能なオブジェクトです。
    /// </summary>
    [Serializable]
    public class ProcessParam
    {
        /// <summary>
        /// Fixed pipe name used by both ProcessClient's pipe server and HardProcessRunner's pipe
        /// client.
        /// </summary>
        public static string PipeName = "2A810D45-2C23-4E83-8AC4-9F2B72B8FA58";
        /// <summary>
        /// Keys the named mutex, the events and the IPC port; Serialize refuses an empty value.
        /// </summary>
        public readonly Guid SessionID;

        public int ParentProcessID;
        /// <summary>
        /// Defaults to NullEntryPoint, which only waits for Shutdown.
        /// </summary>
        public Type EntryPointType = typeof(NullEntryPoint);
        public object[] EntryPointArgs = new object[0];
        public bool ExitOnParentExited = true;
        // user32 (AllowSetForegroundWindow) has no counterpart on Mono (Unix).
        public bool AllowSetForegroundWindow = Environment.OSVersion.Platform != PlatformID.Unix;

        /// <summary>
        /// ProcessParamを生成します。
        /// </summary>
        public ProcessParam(Guid sessionID)
        {
            SessionID = sessionID;
            // Captured at construction, so the parent is the process that created these
            // parameters.
            ParentProcessID = Process.GetCurrentProcess().Id;
        }

        public static string Serialize(ProcessParam setup)
        {
            if (setup == null)
            {
                throw new ArgumentNullException("setup");
            }

            if (setup.SessionID == Guid.Empty)
            {
                throw new ArgumentNullException("SessionIDが指定されていません。", "setup.SessionID");
            }

            var bin = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bin.Serialize(ms, setup);
                // Base64 output contains no line breaks, so it fits on the single line that
                // HardProcessRunner reads.
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        public static ProcessParam Deserialize(string val)
        {
            if (String.IsNullOrEmpty(val))
            {
                throw new ArgumentNullException("val");
            }

            var bin = new BinaryFormatter();
            byte[] raw;
            try
            {
                raw = Convert.FromBase64String(val);
            }
            catch (FormatException e)
            {
                // The rejected text is stored under "source", and the original exception is
                // rethrown unchanged.
                e.Data.Add("source", val);
                throw;
            }
            using (var ms = new MemoryStream(raw))
            {
                try
                {
                    return (ProcessParam)bin.Deserialize(ms);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    // A hint is stored under "hint", and the same SerializationException is
                    // rethrown.
                    e.Data.Add("hint", "この例外は、依存先アセンブリがバージョン{0}よりも新しいCLRを使用しているときにも発生します。");
                    throw;
                }
            }
        }
    }
}
