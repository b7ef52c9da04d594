// Stand-in for YmStartupProxy.dll: the activation state, the proxy setting and the operation log the
// products call. Activation is not rebuilt: the stand-in always reports "not activated, no trial".
// The operation log goes to System.Diagnostics.Trace; the web proxy is the system default.
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;

namespace Obtato.YmActivateProxy.Managed
{
    /// <summary>
    /// The activation state of the product (numbers as the activation module reports them).
    /// </summary>
    public class ActivateInfo
    {
        /// <summary>-1 error, 0 activated, 1 trial, 2 not activated and out of trial.</summary>
        public int Status { get; set; }

        /// <summary>Product grade number (0: unknown).</summary>
        public int Grade { get; set; }

        /// <summary>Product id (0: unknown).</summary>
        public int ProductID { get; set; }
    }

    /// <summary>
    /// Entry points of the startup proxy. Static, with a public constructor because some callers
    /// create an instance by reflection and invoke through it.
    /// </summary>
    public class StartupProxy
    {
        /// <summary>Status number for "not activated and out of trial".</summary>
        private const int STATUS_NOT_ACTIVATED_NO_TRIAL = 2;

        private static readonly object Sync = new object();
        private static readonly List<string> PendingOpeLog = new List<string>();

        /// <summary>The product executable given at initialization.</summary>
        public static string ExecutablePath { get; private set; }

        /// <summary>Remembers the product the following calls are for.</summary>
        public static void InitializeStartupProxy(string executablePath)
        {
            ExecutablePath = executablePath;
        }

        /// <summary>The activation state: always not activated (no licence is granted here).</summary>
        public static ActivateInfo GetActivateInfo()
        {
            return new ActivateInfo { Status = STATUS_NOT_ACTIVATED_NO_TRIAL };
        }

        /// <summary>The proxy the product connects through: the system default.</summary>
        public static IWebProxy GetWebProxy(bool useSystemSetting, bool forceReload)
        {
            return WebRequest.DefaultWebProxy;
        }

        /// <summary>Adds one key/value item to the pending operation-log record.</summary>
        public static void WriteOpeLogString17(string key, string value)
        {
            lock (Sync)
            {
                PendingOpeLog.Add(key + "=" + value);
            }
        }

        /// <summary>Writes the pending operation-log record as one line and starts a new one.</summary>
        public static void WriteOpeLogFlush17()
        {
            string line;
            lock (Sync)
            {
                line = string.Join("\t", PendingOpeLog.ToArray());
                PendingOpeLog.Clear();
            }
            Trace.WriteLine("OpeLog\t" + (ExecutablePath ?? string.Empty) + "\t" + line);
        }
    }
}
