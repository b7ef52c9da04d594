using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
    // Result structs that Result.cs does not hold; same layout rules (ResultCommon first, Pack = 1).

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CloseViewerResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KaikeiOLOpen2NotifyResult
    {
        public ResultCommon Result;
    }

    /// <summary>
    /// One node of the drive's file tree; Children is never null after conversion.
    /// </summary>
    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveFileInfoResult
    {
        public long FileId;
        public string FileName;
        public ObtatoDriveFileInfoResult[] Children;
    }
}
