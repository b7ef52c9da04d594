using System.Runtime.InteropServices;
using System.Text;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// ファイルの関連付けを問い合わせるWin32 APIです。
    /// </summary>
    internal static class NativeMethods
    {
        [System.Flags]
        internal enum AssocF : uint
        {
            NoTruncate = 0x20,
        }

        internal enum AssocStr
        {
            Executable = 2,
            FriendlyDocName = 3,
            DEFAULTICON = 15,
        }

        [DllImport("Shlwapi.dll", CharSet = CharSet.Unicode)]
        internal static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string pszExtra, [Out] StringBuilder pszOut, ref uint pcchOut);
    }
}
