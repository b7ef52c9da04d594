namespace Obtato.Kaikei.Plugin
{
    using System;

    /// <summary>
    /// 他のプロセスが所得税モジュールを使用中であることを利用者に知らせます。
    /// </summary>
    internal static class Win32MessageBox
    {
        private const int MB_OK = 0x0000;
        private const int MB_ICONEXCLAMATION = 0x0030;
        private const string Caption = "所得税";
        private const string Text = "他のプロセスで所得税の申告書を使用中のため、処理を実行できません。\n使用中の画面を閉じてから、再度実行してください。";

        /// <param name="hwndOwner">親ウィンドウ。IntPtr.Zero の場合はアクティブウィンドウ</param>
        public static MessageBoxResult Show(IntPtr hwndOwner)
        {
            if (hwndOwner == IntPtr.Zero)
            {
                hwndOwner = NativeMethods.GetActiveWindow();
            }
            return NativeMethods.MessageBox(hwndOwner, Text, Caption, MB_OK | MB_ICONEXCLAMATION);
        }
    }
}
