/*
 * Declares the COM-visible contract for creating and driving the navigation control, along with a
 * grade enumeration whose members are fixed at 0 to 5.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// A fixed interface GUID gives callers that bind by interface ID a stable identity, so
    /// changing it would break them.
    /// </summary>
    [Guid("323A1D80-E951-4654-9278-EA462342FFC3")]
    public interface IKaikeiNavi
    {
        /// <summary>
        /// The flag arguments are passed as int rather than bool.
        /// </summary>
        IntPtr CreateControl(IntPtr parent, IntPtr plateWnd, int grade, int isBunsan, int isHojin, int isOpenData, int isOLRenkei, string regkey, IntPtr mainWnd);
        void SizeChange();
        void ShowImage(string categoryName, string controlName, bool visible);
        void EnableUpdate(string categoryName, string controlName, bool enable);
        void SetChoboString(string name, int type, int no);
        void SetKazeiType(int kazeiType);
        void SetNaviFocus();
        void ReleaseHwnd();
        bool IsInitialized { get; }
    }

    /// <summary>
    /// Explicit values keep each member's integer fixed even if members are reordered.
    /// </summary>
    public enum KAIKEIGRADE
    {
        AE = 0,
        NW = 1,
        PRO2U = 2,
        PRO = 3,
        STD = 4,
        BLUE = 5,
    }
}
