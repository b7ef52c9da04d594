/*
 * Defines the enums and fixed-layout result structs that the proxy's operations return, most of
 * them exposed to COM under fixed GUIDs. Every struct begins with a ResultCommon field, so a
 * caller reads the outcome, code and message the same way before reading any operation-specific
 * fields after it. Types marked ComVisible(false) are left out of the COM type library.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.DataDef;

namespace Obtato.CommonApp.CCProxy
{
    /// <summary>
    /// Values are written out explicitly because COM clients see plain integers, so renumbering or
    /// reordering members would change what existing callers' numbers mean.
    /// </summary>
    [ComVisible(true)]
    [Guid("C87F2EB6-0D38-4AE2-B306-E789283CD68D")]
    public enum TabType
    {
        Home = 0,
        DataOpen = 1,
        SupportService = 2,
        Product = 3,
        DataOpen_OLRenkei = 4,
        DataOpen_ObtatoDrive = 5,
        DataOpen_Local = 6,
    }

    /// <summary>
    /// Success is 0, so a default-initialized ResultCommon, with no fields set, reads as Success.
    /// </summary>
    [ComVisible(true)]
    [Guid("E602D895-2BFF-4DCA-B907-42D4C29A8636")]
    public enum ResultType
    {
        Success = 0,
        Abort = 1,
        Error = 2,
    }

    [ComVisible(true)]
    [Guid("EA847B7C-BE8E-4861-9EAD-DBC35834FACD")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ResultCommon
    {
        public ResultType ResultType;
        /// <summary>
        /// Both strings marshal as pointers to null-terminated ANSI strings, so text outside the
        /// ANSI code page does not survive the trip.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string ResultCode;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ResultMessage;
    }

    /// <summary>
    /// DEFAULT is 0, the value an unassigned field of this type holds.
    /// </summary>
    [ComVisible(false)]
    public enum ObtatoDriveUploadStatus
    {
        DEFAULT = 0,
        COMPLETE = 1,
        FAILED = 2,
        CANCEL = 3,
        PROCESSING = 4
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartStartupResult
    {
        public ResultCommon Result;
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartLoadDataResult
    {
        public ResultCommon Result;
        public string SmartDataPath;
    }

    [ComVisible(true), Guid("D9591CAC-03CD-43CC-BE96-2C80D78771B8")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartOperationResult
    {
        public ResultCommon Result;
        /// <summary>
        /// The count is stored next to the array rather than computed from it, so whoever fills the
        /// struct sets both.
        /// </summary>
        public string[] SmartDataPathList;
        public int SmartDataPathNum;
        public bool DSGuidError;
        public bool Rerun;
        public bool ChangeDSGuid;
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveDownloadDataResult
    {
        public ResultCommon Result;
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveGetFileListResult
    {
        public ResultCommon Result;
        public ObtatoDriveFileInfoResult[] Files;
    }

    [ComVisible(true), Guid("4B7167CC-4CB0-400C-ADCB-0796B113BE84")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveIsAvailableResult
    {
        public ResultCommon Result;
        public bool IsAvailable;
    }

    [ComVisible(true), Guid("96934BA6-CA21-453E-B7FF-3AED44647FAF")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveUploadCacheFileResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true), Guid("D9C21088-3CB6-4F1D-AB57-4895736A009B")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveUploadDataResult
    {
        public ResultCommon Result;
        /// <summary>
        /// Marshaled as an ANSI string pointer like the ResultCommon strings, unlike DataPath
        /// below, which carries no MarshalAs attribute and uses the default string marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string CacheFolderPath;
    }

    [ComVisible(true), Guid("26A1CF46-884C-477B-8C89-F9C6AE0E6408")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveRefreshCacheFileResult
    {
        public ResultCommon Result;
        public string DataPath;
    }

    [ComVisible(true), Guid("60A2A10D-B0FD-4C55-B7CE-3A7EAE9D2578")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ObtatoDriveRenameDataResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true), Guid("AEACA50A-1D1A-49F6-BF31-D029184DFEDB")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WebHelpShowResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true), Guid("0D430BE3-8FD6-459A-91B9-A17A4EB6A1C8")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ShowVouchersWithAuthResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true), Guid("DDE8BAE2-56A6-4B8C-9DA0-E1BD18B814A6")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ShowWebWithAuthResult
    {
        public ResultCommon Result;
    }

    [ComVisible(true), Guid("725497F3-EFCD-442B-8E78-FCE3820271EE")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartFeedbackResult
    {
        public ResultCommon Result;
    }
}
