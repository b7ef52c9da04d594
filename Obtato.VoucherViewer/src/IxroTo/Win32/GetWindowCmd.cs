namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// ウィンドウ取得時のコマンド定数
    /// </summary>
    public enum GetWindowCmd : uint
    {
        /// <summary>先頭ウィンドウ</summary>
        GW_HWNDFIRST = 0,

        /// <summary>最終ウィンドウ</summary>
        GW_HWNDLAST = 1,

        /// <summary>ウィンドウ順次</summary>
        GW_HWNDNEXT = 2,

        /// <summary>ウィンドウ逆順取得</summary>
        GW_HWNDPREV = 3,

        /// <summary>オーナーを取得</summary>
        GW_OWNER = 4,

        /// <summary>子を取得</summary>
        GW_CHILD = 5,

        /// <summary>有効なポップアップウィンドウ取得</summary>
        GW_ENABLEDPOPUP = 6
    }
}
