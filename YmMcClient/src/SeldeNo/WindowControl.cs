using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.MessageCenter.Client.SeldeNo
{
    /// <summary>
    /// メイン画面が持つ子画面 (ダイアログ) を扱います。
    /// </summary>
    internal static class WindowControl
    {
        /// <summary>メイン画面が持つ、表示中の子画面のハンドル</summary>
        public static IEnumerable<IntPtr> GetOwnedWindows()
        {
            var main = Application.Current == null ? null : Application.Current.MainWindow;
            if (main == null)
            {
                return Enumerable.Empty<IntPtr>();
            }
            return main.OwnedWindows.Cast<Window>()
                .Where(w => w.IsVisible)
                .Select(w => new WindowInteropHelper(w).Handle)
                .ToArray();
        }

        /// <summary>メイン画面が持つ子画面をすべて閉じます。</summary>
        public static void CloseOwnedWindow()
        {
            var main = Application.Current == null ? null : Application.Current.MainWindow;
            if (main == null)
            {
                return;
            }
            foreach (var window in main.OwnedWindows.Cast<Window>().ToArray())
            {
                window.Close();
            }
        }
    }
}
