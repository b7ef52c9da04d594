using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// ナビから親ウィンドウ（ホストアプリケーション）への動作要求
    /// </summary>
    public static class NaviAction
    {
        /// <summary>
        /// 選択タブを保存するレジストリ値の名前
        /// </summary>
        private const string REG_VALUE_SELECT_TAB = "SelectTab";

        /// <summary>
        /// true の間、カテゴリメニューへのキーフォーカス移動を行わない
        /// </summary>
        public static bool IsSuppressSetFocus { get; set; }

        /// <summary>
        /// アクション文字列を親ウィンドウへ送る（WM_COPYDATA、UTF-16 の文字列）
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="message">アクション文字列</param>
        public static void SendToParent(IntPtr parent, string message)
        {
            if (parent == IntPtr.Zero || string.IsNullOrEmpty(message))
            {
                return;
            }

            IntPtr data = Marshal.StringToHGlobalUni(message);
            try
            {
                var cds = new NativeMethods.COPYDATASTRUCT
                {
                    dwData = IntPtr.Zero,
                    cbData = (message.Length + 1) * sizeof(char),
                    lpData = data
                };
                NativeMethods.SendMessage(parent, NativeMethods.WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// URL を既定のブラウザで開く
        /// </summary>
        public static void ShowURL(string url)
        {
            ShowURL(IntPtr.Zero, url, false);
        }

        /// <summary>
        /// URL を既定のブラウザで開く
        /// </summary>
        public static void ShowURL(IntPtr parent, string url)
        {
            ShowURL(parent, url, false);
        }

        /// <summary>
        /// URL を既定のブラウザで開く
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="url">開く URL</param>
        /// <param name="trialMode">体験版で起動中かどうか</param>
        public static void ShowURL(IntPtr parent, string url, bool trialMode)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// 親ウィンドウのクライアント領域の大きさを visual の論理単位で返す（X:幅 Y:高さ）
        /// </summary>
        public static Point GetWindowSize(IntPtr parent, Visual visual)
        {
            if (!NativeMethods.GetClientRect(parent, out NativeMethods.RECT rect))
            {
                return new Point(0, 0);
            }

            var size = new Point(rect.Right - rect.Left, rect.Bottom - rect.Top);
            if (visual != null)
            {
                DpiScale dpi = VisualTreeHelper.GetDpi(visual);
                size = new Point(size.X / dpi.DpiScaleX, size.Y / dpi.DpiScaleY);
            }
            return size;
        }

        /// <summary>
        /// HKEY_CURRENT_USER\regKey に保存された選択タブ名を返す。なければ defaultValue。
        /// </summary>
        public static string GetRegistrySelectTab(string regKey, string defaultValue)
        {
            RegistryUtils.TryReadRegistryKey<string>(regKey, REG_VALUE_SELECT_TAB, out string tab, defaultValue);
            return tab;
        }

        /// <summary>
        /// 選択タブ名を HKEY_CURRENT_USER\regKey に保存する
        /// </summary>
        public static void SetRegistrySelectTab(string regKey, string tabName)
        {
            RegistryUtils.WriteRegistryKey<string>(regKey, REG_VALUE_SELECT_TAB, tabName);
        }

        /// <summary>
        /// user32 の宣言
        /// </summary>
        private static class NativeMethods
        {
            internal const int WM_COPYDATA = 0x004A;

            [StructLayout(LayoutKind.Sequential)]
            internal struct COPYDATASTRUCT
            {
                public IntPtr dwData;
                public int cbData;
                public IntPtr lpData;
            }

            [StructLayout(LayoutKind.Sequential)]
            internal struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            internal static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);
        }
    }
}
