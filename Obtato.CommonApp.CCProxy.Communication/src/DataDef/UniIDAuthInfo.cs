using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// プロセス間で共有メモリに置く認証情報です。固定長で配置されます。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct UniIDAuthInfo
    {
        /// <summary>ログイン状態</summary>
        public StatusType Status;

        /// <summary>エラー種別</summary>
        public UniIDAuthErrorType ErrorType;

        /// <summary>アクセストークン</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4096)]
        public string AccessToken;

        /// <summary>エラー内容</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string ErrorInfo;

        /// <summary>製品登録ユーザー(ドライブ利用可)</summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsUserInfoType2;
    }

    /// <summary>
    /// 旧版の共有メモリに置く認証情報です。旧版のプロセスが読むため別の領域に同じ内容を書きます。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct UniIDAuthInfoOld
    {
        public StatusType Status;

        public UniIDAuthErrorType ErrorType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string AccessToken;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string ErrorInfo;

        [MarshalAs(UnmanagedType.Bool)]
        public bool IsUserInfoType2;
    }
}
