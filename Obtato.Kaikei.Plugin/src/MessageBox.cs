/*
 * Wraps the Win32 MessageBox and GetActiveWindow calls from user32 and types the returned button
 * code as an enum.
 */
namespace Obtato.Kaikei.Plugin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// MessageBox戻り値
    /// </summary>
    public enum MessageBoxResult : uint
    {
        Ok = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
        Close = 8,
        Help = 9,
        TryAgain = 10,
        Continue = 11,
        Timeout = 32000
    }

    internal static class NativeMethods
    {
        /// <summary>
        /// CharSet.Unicode makes the marshaller bind to the wide-character MessageBoxW and pass the
        /// strings as UTF-16.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "MessageBox")]
        internal static extern MessageBoxResult MessageBox(System.IntPtr hWnd, string text, string caption, int options);

        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        internal static extern System.IntPtr GetActiveWindow();
    }
}
