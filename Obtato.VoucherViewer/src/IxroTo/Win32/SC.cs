/*
 * Win32 system command codes, as carried by WM_SYSCOMMAND, held as uint. The values step by 0x10
 * from SC_SIZE at 0xF000, except that 0xF110 is skipped between SC_KEYMENU and SC_RESTORE.
 */
namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// システムコマンド
    /// </summary>
    public enum SC : uint
    {
        SC_SIZE = 0xF000,
        SC_MOVE = 0xF010,
        SC_MINIMIZE = 0xF020,
        SC_MAXIMIZE = 0xF030,
        SC_NEXTWINDOW = 0xF040,
        SC_PREVWINDOW = 0xF050,
        SC_CLOSE = 0xF060,
        SC_VSCROLL = 0xF070,
        SC_HSCROLL = 0xF080,
        SC_MOUSEMENU = 0xF090,
        SC_KEYMENU = 0xF100,
        SC_RESTORE = 0xF120,
        SC_TASKLIST = 0xF130,
        SC_SCREENSAVE = 0xF140,
        SC_HOTKEY = 0xF150,
        SC_DEFAULT = 0xF160,
        SC_MONITORPOWER = 0xF170,
        SC_CONTEXTHELP = 0xF180
    }
}
