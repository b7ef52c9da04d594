/*
 * Helpers for a native window message hook. ShouldAvoid flags the two messages that close a window
 * from the keyboard or from the system menu. RecieveMesaageString unpacks a file name passed
 * through a COPYDATASTRUCT. The name arrives as a zero-terminated code page 932 byte buffer, which
 * is cut at the terminator and then decoded into a .NET string.
 */
using System.Linq;
using System.Security.Permissions;
using log4net;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Common.Utility
{
    public static class WindowMessageProcessor
    {
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int VK_F4 = 0x73;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        private static readonly ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

        public static bool ShouldAvoid(int msg, System.IntPtr wParam)
        {
            // Returns true for Alt+F4 (a system key-down carrying VK_F4) and for the system menu's
            // Close command, and false for any other message.
            return (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4) ||
                   (msg == WM_SYSCOMMAND && wParam.ToInt32() == SC_CLOSE);
        }

        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static string RecieveMesaageString(System.IntPtr lParam)
        {
            try
            {
                // lParam points to the COPYDATASTRUCT, and its lpData points to the OPENDATA_PARAM
                // that holds the Filename bytes.
                var data   = (User32.COPYDATASTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(User32.COPYDATASTRUCT));
                var param  = (User32.OPENDATA_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(data.lpData, typeof(User32.OPENDATA_PARAM));
                return ShiftJisToUtf8(TrimTerminator(param.Filename));
            }
            catch (System.Exception e)
            {
                Log.Error(e.Message, e);
                // Rethrows after logging, so the caller still sees the failure.
                throw;
            }
        }

        private static string ShiftJisToUtf8(byte[] cp932Byte)
        {
            if (cp932Byte.Length == 0)
            {
                return string.Empty;
            }
            var sourceEnc = System.Text.Encoding.GetEncoding(932);
            var destEnc   = System.Text.Encoding.UTF8;
            //UTF-8に変換
            var utf8Byte = System.Text.Encoding.Convert(sourceEnc, destEnc, cp932Byte);
            //UTF-8のbyte型配列からstring型にする
            var utf8Chars = new char[destEnc.GetCharCount(utf8Byte, 0, utf8Byte.Length)];
            // Converting to UTF-8 bytes and decoding them gives the same text as decoding the 932
            // bytes directly.
            destEnc.GetChars(utf8Byte, 0, utf8Byte.Length, utf8Chars, 0);
            return new string(utf8Chars);
        }

        private static byte[] TrimTerminator(byte[] str)
        {
            var bytes = new System.Collections.Generic.List<byte>();
            // FindIndex returns -1 when there is no zero byte, so the loop never runs and the
            // result is empty. For example, bytes 41 42 00 43 keep only 41 42.
            var count = str.ToList().FindIndex(b => b == 0);
            for (var i = 0; i < count; i++)
            {
                bytes.Add(str[i]);
            }
            return bytes.ToArray();
        }
    }
}
