using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Obtato.CommonApp.Print.canceldlg;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    /// <summary>
    /// The gdi32/user32 calls the devices draw and print with. Text goes out as code page 932
    /// bytes through the ANSI entry points, one advance per byte.
    /// </summary>
    public static class GDIWrapper
    {
        public enum DeviceCap
        {
            HORZSIZE = 4,
            VERTSIZE = 6,
            HORZRES = 8,
            VERTRES = 10,
            RASTERCAPS = 38,
            LOGPIXELSX = 88,
            LOGPIXELSY = 90,
        }

        [Flags]
        public enum DeviceRasterCapabilities
        {
            RC_BITBLT = 0x0001,
            RC_PALETTE = 0x0100,
            RC_STRETCHBLT = 0x0800,
            RC_STRETCHDIB = 0x2000,
        }

        public enum BKMode
        {
            TRANSPARENT = 1,
            OPAQUE = 2,
        }

        public enum MAPPING_MODE
        {
            MM_TEXT = 1,
            MM_ISOTROPIC = 7,
            MM_ANISOTROPIC = 8,
        }

        public enum PenStyles
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_NULL = 5,
        }

        public enum TernaryRasterOperations : uint
        {
            SRCCOPY = 0x00CC0020,
        }

        [Flags]
        public enum DrawTextFlags : uint
        {
            DT_WORDBREAK = 0x00000010,
            DT_CALCRECT = 0x00000400,
        }

        /// <summary>
        /// ExtTextOut options, given as plain numbers.
        /// </summary>
        public static class ETOOptions
        {
            public const uint ETO_OPAQUE = 0x0002;
            public const uint ETO_CLIPPED = 0x0004;
        }

        /// <summary>
        /// Spooler error results of StartPage/EndPage.
        /// </summary>
        public enum PrintError
        {
            SP_ERROR = -1,
            SP_APPABORT = -2,
            SP_USERABORT = -3,
            SP_OUTOF_DISK = -4,
            SP_OUTOFMEMORY = -5,
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DOCINFO
        {
            public int cbSize;
            public string lpszDocName;
            public string lpszOutput;
            public string lpszDatatype;
            public int fwType;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
            public int tmWeight;
            public int tmOverhang;
            public int tmDigitizedAspectX;
            public int tmDigitizedAspectY;
            public char tmFirstChar;
            public char tmLastChar;
            public char tmDefaultChar;
            public char tmBreakChar;
            public byte tmItalic;
            public byte tmUnderlined;
            public byte tmStruckOut;
            public byte tmPitchAndFamily;
            public byte tmCharSet;
        }

        private delegate bool AbortProcNative(IntPtr hdc, int iError);

        #region device

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(HDC hdc, DeviceCap nIndex);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        public static extern IntPtr CreateCompatibleDC(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern int SaveDC(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern bool RestoreDC(HDC hdc, int nSavedDC);

        [DllImport("gdi32.dll")]
        public static extern int SetMapMode(HDC hdc, MAPPING_MODE fnMapMode);

        [DllImport("gdi32.dll")]
        public static extern bool SetViewportExtEx(HDC hdc, int nXExtent, int nYExtent, IntPtr lpSize);

        [DllImport("gdi32.dll")]
        public static extern bool SetWindowExtEx(HDC hdc, int nXExtent, int nYExtent, IntPtr lpSize);

        [DllImport("gdi32.dll")]
        public static extern bool LPtoDP(HDC hdc, [In, Out] Point[] lpPoints, int nCount);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(HDC hdc, BKMode iBkMode);

        [DllImport("gdi32.dll")]
        public static extern bool PlayMetaFile(HDC hdc, IntPtr hmf);

        #endregion

        #region objects

        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(HDC hdc, IntPtr hgdiobj);

        /// <summary>
        /// Selects the object and returns the one it replaced.
        /// </summary>
        public static IntPtr SelectObject(HDC hdc, GdiObject obj)
        {
            return SelectObject(hdc, obj.Handle);
        }

        /// <summary>
        /// Selects back an object handle returned by an earlier SelectObject.
        /// </summary>
        public static IntPtr SelectObject(HDC hdc, IntPtr hgdiobj, bool restore = true)
        {
            return SelectObject(hdc, hgdiobj);
        }

        [DllImport("gdi32.dll")]
        public static extern bool UnrealizeObject(GdiObject hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern bool SetBrushOrgEx(HDC hdc, int nXOrg, int nYOrg, IntPtr lppt);

        [DllImport("gdi32.dll", EntryPoint = "CreatePalette")]
        private static extern IntPtr CreatePaletteNative(byte[] lplgpl);

        /// <summary>
        /// Creates a palette from a LOGPALETTE laid out in bytes (version, count, then
        /// r, g, b, flags per entry).
        /// </summary>
        public static IntPtr CreatePalette(byte[] logpalette)
        {
            return CreatePaletteNative(logpalette);
        }

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectPalette(HDC hdc, IntPtr hpal, bool bForceBackground);

        [DllImport("gdi32.dll")]
        public static extern uint RealizePalette(HDC hdc);

        #endregion

        #region drawing

        [DllImport("gdi32.dll")]
        public static extern bool MoveToEx(HDC hdc, int X, int Y, IntPtr lpPoint);

        [DllImport("gdi32.dll")]
        public static extern bool LineTo(HDC hdc, int nXEnd, int nYEnd);

        [DllImport("gdi32.dll")]
        public static extern bool Rectangle(HDC hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(HDC hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            HDC hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);

        [DllImport("gdi32.dll")]
        public static extern bool StretchBlt(HDC hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest,
            HDC hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, TernaryRasterOperations dwRop);

        [DllImport("gdi32.dll")]
        public static extern int StretchDIBits(HDC hdc, int XDest, int YDest, int nDestWidth, int nDestHeight,
            int XSrc, int YSrc, int nSrcWidth, int nSrcHeight, IntPtr lpBits, IntPtr lpBitsInfo, uint iUsage,
            TernaryRasterOperations dwRop);

        #endregion

        #region text

        [DllImport("gdi32.dll")]
        public static extern uint GetTextColor(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(HDC hdc, int crColor);

        [DllImport("gdi32.dll")]
        public static extern int SetTextCharacterExtra(HDC hdc, int nCharExtra);

        [DllImport("gdi32.dll")]
        public static extern bool SetTextJustification(HDC hdc, int nBreakExtra, int nBreakCount);

        [DllImport("gdi32.dll", EntryPoint = "GetTextMetricsW", CharSet = CharSet.Unicode)]
        public static extern bool GetTextMetrics(HDC hdc, out TEXTMETRIC lptm);

        [DllImport("gdi32.dll", EntryPoint = "GetTextExtentPoint32A")]
        public static extern bool GetTextExtentPoint32(HDC hdc, byte[] lpString, int c, out Size lpSize);

        /// <summary>
        /// Same as GetTextExtentPoint32 (the 16-bit name of the call).
        /// </summary>
        public static bool GetTextExtentPoint(HDC hdc, byte[] lpString, int c, out Size lpSize)
        {
            return GetTextExtentPoint32(hdc, lpString, c, out lpSize);
        }

        [DllImport("gdi32.dll", EntryPoint = "GetTextExtentExPointA")]
        public static extern bool GetTextExtentExPoint(HDC hdc, byte[] lpszStr, int cchString, int nMaxExtent,
            IntPtr lpnFit, [Out] int[] alpDx, out Size lpSize);

        [DllImport("gdi32.dll", EntryPoint = "TextOutA")]
        public static extern bool TextOut(HDC hdc, int nXStart, int nYStart, byte[] lpString, int cbString);

        [DllImport("gdi32.dll", EntryPoint = "ExtTextOutA")]
        public static extern bool ExtTextOut(HDC hdc, int X, int Y, uint fuOptions, [In] ref RECT lprc,
            byte[] lpString, uint cbCount, int[] lpDx);

        [DllImport("user32.dll", EntryPoint = "DrawTextW", CharSet = CharSet.Unicode)]
        public static extern int DrawText(HDC hdc, string lpString, int nCount, ref RECT lpRect, DrawTextFlags uFormat);

        #endregion

        #region print job

        [DllImport("gdi32.dll", EntryPoint = "StartDocW", CharSet = CharSet.Unicode)]
        private static extern int StartDocNative(HDC hdc, [In] ref DOCINFO lpdi);

        public static int StartDoc(HDC hdc, ref DOCINFO docinfo)
        {
            docinfo.cbSize = Marshal.SizeOf(typeof(DOCINFO));
            return StartDocNative(hdc, ref docinfo);
        }

        [DllImport("gdi32.dll")]
        public static extern int EndDoc(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern int AbortDoc(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern int StartPage(HDC hdc);

        [DllImport("gdi32.dll")]
        public static extern int EndPage(HDC hdc);

        [DllImport("gdi32.dll", EntryPoint = "SetAbortProc")]
        private static extern int SetAbortProcNative(HDC hdc, AbortProcNative lpAbortProc);

        /// <summary>
        /// The callbacks handed to GDI, kept alive while GDI may call them.
        /// </summary>
        private static readonly System.Collections.Generic.List<AbortProcNative> abortProcs =
            new System.Collections.Generic.List<AbortProcNative>();

        /// <summary>
        /// Lets the spooler call proc between bands; returning false cancels the job.
        /// </summary>
        public static int SetAbortProc(HDC hdc, PdAbortProc proc)
        {
            AbortProcNative native = (h, error) => proc(h, error);
            lock (abortProcs)
            {
                abortProcs.Add(native);
            }
            return SetAbortProcNative(hdc, native);
        }

        #endregion
    }

    /// <summary>
    /// Memory block copies on unmanaged buffers.
    /// </summary>
    public static class Kernel32Wrapper
    {
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        [DllImport("kernel32.dll", EntryPoint = "RtlZeroMemory")]
        public static extern void ZeroMemory(IntPtr dest, uint size);

        public static void CopyMemory(IntPtr dest, IntPtr src, int count)
        {
            CopyMemory(dest, src, (uint)count);
        }

        public static void ZeroMemory(IntPtr dest, int size)
        {
            ZeroMemory(dest, (uint)size);
        }
    }
}
