using System;
using System.Diagnostics;

namespace Obtato.CommonApp.CCProxy.Utils
{
    /// <summary>
    /// Error log of the bridge classes. Writes to the trace listeners of the host process and never
    /// throws.
    /// </summary>
    public static class Logger
    {
        public static void WriteError(Exception ex)
        {
            try
            {
                Trace.TraceError("Obtato.CommonApp.CCProxy: {0}", ex);
            }
            catch
            {
            }
        }
    }
}
