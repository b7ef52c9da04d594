using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ログイン中のユーザーIDをプロセス間で共有する共有メモリの内容です。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct UserIDInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string UserId;
    }
}
