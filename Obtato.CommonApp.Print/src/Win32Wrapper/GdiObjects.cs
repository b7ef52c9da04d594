using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    /// <summary>
    /// A GDI object (pen, brush, font, bitmap) owned by the wrapper and deleted when it is
    /// disposed. Select it into a DC with GDIWrapper.SelectObject.
    /// </summary>
    public abstract class GdiObject : CriticalHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        protected GdiObject(IntPtr h)
        {
            SetHandle(h);
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        protected override bool ReleaseHandle()
        {
            return DeleteObject(handle);
        }
    }

    /// <summary>
    /// フォント (CreateFontIndirect); logfont keeps the description it was made from.
    /// </summary>
    public class HFONT : GdiObject
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateFontIndirect([In] ref LOGFONT lplf);

        public LOGFONT logfont { get; private set; }

        public HFONT(LOGFONT lf)
            : base(CreateFontIndirect(ref lf))
        {
            logfont = lf;
        }
    }

    /// <summary>
    /// ブラシ (CreateBrushIndirect, or a stock brush).
    /// </summary>
    public class HBRUSH : GdiObject
    {
        public enum BrushStyle : uint
        {
            BS_SOLID = 0,
            BS_NULL = 1,
            BS_HOLLOW = 1,
            BS_HATCHED = 2,
            BS_PATTERN = 3,
            BS_DIBPATTERN = 5,
            BS_DIBPATTERNPT = 6,
            BS_PATTERN8X8 = 7,
            BS_DIBPATTERN8X8 = 8,
        }

        public enum StockObjects
        {
            WHITE_BRUSH = 0,
            LTGRAY_BRUSH = 1,
            GRAY_BRUSH = 2,
            DKGRAY_BRUSH = 3,
            BLACK_BRUSH = 4,
            NULL_BRUSH = 5,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct LOGBRUSH
        {
            public BrushStyle lbStyle;
            public uint lbColor;
            public IntPtr lbHatch;
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateBrushIndirect([In] ref LOGBRUSH lplb);

        [DllImport("gdi32.dll")]
        private static extern IntPtr GetStockObject(int fnObject);

        public LOGBRUSH logbrush { get; private set; }

        public HBRUSH(LOGBRUSH lb)
            : base(CreateBrushIndirect(ref lb))
        {
            logbrush = lb;
        }

        private readonly bool stock;

        public HBRUSH(StockObjects stockObject)
            : base(GetStockObject((int)stockObject))
        {
            stock = true;
        }

        /// <summary>
        /// Stock brushes belong to the system and are not deleted.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            return stock || base.ReleaseHandle();
        }
    }

    /// <summary>
    /// ペン (CreatePenIndirect).
    /// </summary>
    public class HPEN : GdiObject
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct LOGPEN
        {
            public int lopnStyle;
            public int lopnWidth_x;
            public int lopnWidth_y;
            public int lopnColor;
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePenIndirect([In] ref LOGPEN lplgpn);

        public LOGPEN logpen { get; private set; }

        public HPEN(LOGPEN lp)
            : base(CreatePenIndirect(ref lp))
        {
            logpen = lp;
        }
    }

    /// <summary>
    /// A bitmap handle, for example from Bitmap.GetHbitmap, deleted on dispose.
    /// </summary>
    public class HBITMAP : GdiObject
    {
        public HBITMAP(IntPtr hbitmap)
            : base(hbitmap)
        {
        }
    }
}
