namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// 非同期処理の完了を待つ間、このスレッドのメッセージを処理し続けます。
    /// </summary>
    internal static class LocalMessageLoop
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }

        private const int PM_REMOVE = 0x0001;
        // QS_POSTMESSAGE | QS_TIMER | QS_HOTKEY, QS_PAINT, QS_SENDMESSAGE (入力メッセージは残す)
        private const int PM_QS = ((0x0008 | 0x0010 | 0x0080) << 16) | (0x0020 << 16) | (0x0040 << 16);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool PeekMessage([In, Out] ref MSG msg, IntPtr hwnd, int msgMin, int msgMax, int remove);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern IntPtr DispatchMessageW([In] ref MSG msg);

        /// <summary>
        /// <paramref name="continueCond"/> が true の間、メッセージを処理して待ちます。
        /// </summary>
        public static void DoEvents(Func<bool> continueCond)
        {
            while (continueCond())
            {
                var msg = new MSG();
                while (PeekMessage(ref msg, IntPtr.Zero, 0, 0, PM_REMOVE | PM_QS))
                {
                    DispatchMessageW(ref msg);
                }
                Thread.Sleep(50);
            }
        }
    }
}
