/*
 * Win32 show-window states numbered 0 through 10, used for WINDOWPLACEMENT.showCmd and for
 * show-window calls.
 */
namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// ウィンドウ状態の定数
    /// </summary>
    public enum SW : int
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOW = 5,
        SW_MINIMIZE = 6,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_RESTORE = 9,
        SW_SHOWDEFAULT = 10
    }
}
