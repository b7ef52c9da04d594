/*
 * Pumps the calling thread's Win32 message queue until a caller-supplied condition turns false.
 * Messages are fetched with PeekMessage and dispatched with DispatchMessageW, and the loop sleeps
 * 50 ms after each pass even when the queue was empty. MSG mirrors the Win32 message structure,
 * with the point split into two ints.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    /// <summary>
    /// 別プロセス経由のフォーム表示において、VBAのリターンやフォアグラウンド制御を有効にするために、
    /// この MessageLoop は(メッセージが無くても) Thread.Sleep によってポンプします。
    /// </summary>
    internal class LocalMessageLoop
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PeekMessage
            ([In, Out] ref MSG msg, HandleRef hwnd, int msgMin, int msgMax, int remove);
        [DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr DispatchMessageW([In] ref MSG msg);
        [Serializable]
        public struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }
        const int QS_POSTMESSAGE = 0x0008;
        const int QS_TIMER = 0x0010;
        const int QS_PAINT = 0x0020;
        const int QS_SENDMESSAGE = 0x0040;
        const int QS_HOTKEY = 0x0080;
        const int PM_NOREMOVE = 0x0000;
        const int PM_REMOVE = 0x0001;
        const int PM_NOYIELD = 0x0002;
        /// <summary>
        /// Shifting QS flags into the high word limits PeekMessage to those queue kinds: posted,
        /// timer, hotkey, paint and sent messages. Keyboard and mouse input are not included and
        /// stay queued.
        /// </summary>
        const int PM_QS_POSTMESSAGE = ((QS_POSTMESSAGE | QS_TIMER | QS_HOTKEY) << 16);
        const int PM_QS_PAINT = (QS_PAINT << 16);
        const int PM_QS_SENDMESSAGE = (QS_SENDMESSAGE << 16);

        /// <summary>
        /// A null window handle makes PeekMessage return messages for any window of the calling
        /// thread as well as thread messages.
        /// </summary>
        public static HandleRef NullHandleRef = new HandleRef(null, IntPtr.Zero);

        public static void DoEvents(Func<bool> continueCond)
        {
            // The condition is checked before each pass, so if it is already false the method
            // returns without pumping.
            while (continueCond())
            {
                MSG msg = new MSG();
                while (PeekMessage(ref msg, NullHandleRef, 0, 0, PM_REMOVE
                    | PM_QS_POSTMESSAGE | PM_QS_PAINT | PM_QS_SENDMESSAGE))
                {
                    // Messages are dispatched without TranslateMessage, so no character messages
                    // are generated from key messages.
                    DispatchMessageW(ref msg);
                }
                Thread.Sleep(50);
            }
        }
    }
}
