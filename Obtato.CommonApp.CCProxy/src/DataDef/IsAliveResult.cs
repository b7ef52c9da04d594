/*
 * Declares two COM-visible result records that open with the shared ResultCommon status and use
 * sequential one-byte packing, so native readers see their fields in order with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.DataDef
{
    [ComVisible(true), Guid("5653FCD1-99F8-4083-9506-75AF6A3D2294")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IsViewerAliveResult
    {
        public ResultCommon Result;
        public bool IsAvailable;
    }

    [ComVisible(true), Guid("5898E12E-B5FF-4FBB-81DC-763286F8C560")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GetEvidenceImageResult
    {
        public ResultCommon Result;
    }
}
