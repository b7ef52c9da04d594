using System;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    /// <summary>
    /// Printer DC from CreateDC, deleted with DeleteDC.
    /// </summary>
    public class PrnDC : HDC
    {
        protected override bool ReleaseHandle()
        {
            return DeleteDC(handle);
        }
    }

    /// <summary>
    /// Memory DC from CreateCompatibleDC, deleted with DeleteDC.
    /// </summary>
    public class CompatibleDC : HDC
    {
        protected override bool ReleaseHandle()
        {
            return DeleteDC(handle);
        }
    }

    /// <summary>
    /// Window DC from GetDC, given back to its window with ReleaseDC.
    /// </summary>
    public class WndDC : HDC
    {
        internal IntPtr hWnd;

        protected override bool ReleaseHandle()
        {
            return ReleaseDC(hWnd, handle);
        }
    }

    /// <summary>
    /// Recording DC of a Windows metafile. CloseMetaFile ends the recording and hands over the
    /// metafile; a DC disposed without that deletes what it recorded.
    /// </summary>
    public class MetaFileDC : HDC
    {
        /// <summary>
        /// Ends the recording and returns the metafile handle, which the caller then owns and
        /// deletes with HDC.DeleteMetaFile.
        /// </summary>
        public IntPtr CloseMetaFile()
        {
            IntPtr hmf = CloseMetaFile(handle);
            SetHandleAsInvalid();
            return hmf;
        }

        protected override bool ReleaseHandle()
        {
            return DeleteMetaFile(CloseMetaFile(handle));
        }
    }

    /// <summary>
    /// Recording DC of an enhanced metafile; see MetaFileDC.
    /// </summary>
    public class EnhMetaFileDC : HDC
    {
        public IntPtr CloseEnhMetaFile()
        {
            IntPtr hemf = CloseEnhMetaFile(handle);
            SetHandleAsInvalid();
            return hemf;
        }

        protected override bool ReleaseHandle()
        {
            return DeleteEnhMetaFile(CloseEnhMetaFile(handle));
        }
    }
}
