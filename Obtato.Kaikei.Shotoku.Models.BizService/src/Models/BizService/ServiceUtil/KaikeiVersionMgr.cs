using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.Models.BizService
{
    /// <summary>
    /// Version of the accounting program that hosts the business service (its executable's file
    /// version), which decides the adapters and features in use.
    /// </summary>
    public static class KaikeiVersionMgr
    {
        public static int Major
        {
            get { return Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMajorPart; }
        }

        public static int Minor
        {
            get { return Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMinorPart; }
        }
    }
}

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// Major version of the accounting program, as ModuleRegister reads it.
    /// </summary>
    public static class KaikeiMajorVersionMgr
    {
        public static int Version
        {
            get { return KaikeiVersionMgr.Major; }
        }
    }
}
