/*
 * Wraps Win32 device-context handles in a critical handle type, with static factories that each
 * create a subclass, call a gdi32 or user32 function and store the returned handle. The base
 * treats zero and minus one as invalid, so a failed Win32 call gives an object whose IsInvalid is
 * true rather than an exception, and callers must check it. Each subclass decides in ReleaseHandle
 * how its handle is freed, and the runtime calls ReleaseHandle only for a valid handle.
 */
using System;
using Microsoft.Win32.SafeHandles;
using SCG = global::System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    public abstract class HDC : CriticalHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        protected static extern IntPtr CreateMetaFile(string lpszFile);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        protected static extern IntPtr CreateEnhMetaFile(HDC hdcRef, string lpFilename, [In] ref RECT lpRect, string lpDescription);

        [DllImport("gdi32.dll")]
        protected static extern IntPtr CloseMetaFile(IntPtr hDC);

        [DllImport("gdi32.dll")]
        protected static extern IntPtr CloseEnhMetaFile(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteMetaFile(IntPtr hmf);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteEnhMetaFile(IntPtr hmf);

        [DllImport("user32.dll")]
        protected static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        protected static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Binds the ANSI entry point explicitly, so the driver, device and output names are
        /// marshalled as single-byte strings; SetLastError lets a caller read the failure code with
        /// Marshal.GetLastWin32Error after a zero result.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateDCA", CharSet = CharSet.Ansi, SetLastError = true)]
        protected static extern IntPtr CreateDC([MarshalAs(UnmanagedType.LPStr)] string lpszDriver, [MarshalAs(UnmanagedType.LPStr)] string lpszDevice, [MarshalAs(UnmanagedType.LPStr)] string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        protected static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Builds a printer DC from the three names, passing the DEVMODE buffer pointer as
        /// initialization data; when CreateDC fails the handle is zero and the returned object is
        /// invalid.
        /// </summary>
        public static HDC CreateHDC(string lpszDriver, string lpszDevice, string lpszOutput,SpoolWrapper.DEVMODE devmode)
        {
            HDC ret = new PrnDC();
            ret.handle = CreateDC(lpszDriver, lpszDevice, lpszOutput, devmode.bufferPtr);
            return ret;
        }

        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        /// <summary>
        /// Keeps the window handle with the DC, since ReleaseDC, declared above, needs both handles
        /// to give a window DC back.
        /// </summary>
        public static HDC GetHDC(IntPtr hWnd)
        {
            return new WndDC()
            {
                handle = GetDC(hWnd),
                hWnd = hWnd
            };
        }

        public static HDC CreateMetaFileHDC(string lpszFile)
        {
            return new MetaFileDC()
            {
                handle = CreateMetaFile(lpszFile)
            };
        }

        /// <summary>
        /// Records with hdc as the reference device; in GDI the bounding rectangle is given in
        /// hundredths of a millimetre.
        /// </summary>
        public static HDC CreateMetaFileHDC(HDC hdc,string lpszFile,ref RECT rect,string lpDescript)
        {
            return new EnhMetaFileDC()
            {
                handle = CreateEnhMetaFile(hdc, lpszFile, ref rect, lpDescript)
            };
        }

        public static HDC CreateCompatibleDC(HDC dc)
        {
            return new CompatibleDC()
            {
                handle = GDIWrapper.CreateCompatibleDC(dc)
            };
        }

        public static HDC CreateDummyHDC()
        {
            return new DummyDC();
        }

        protected HDC()
        {
        }

        private class DummyDC : HDC
        {
            protected override bool ReleaseHandle()
            {
                return true;
            }

            public DummyDC()
            {
                // Zero makes IsInvalid true, so disposal skips ReleaseHandle; the override
                // returning true only covers a direct call, with nothing to free.
                this.handle = IntPtr.Zero;
            }
        }
    }
}
