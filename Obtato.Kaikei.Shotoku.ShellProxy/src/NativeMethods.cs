using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    /// <summary>
    /// ネイティブな操作を行うクラスを参照します。
    /// </summary>
    internal static class NativeMethods
    {
        #region SetForegroundWindow

        /// <summary>
        /// 指定したウィンドウをフォア グラウンドに設定し、アクティブ状態にします。
        /// </summary>
        /// <param name="hWnd">フォア グラウンドに設定しフォーカスを与えるウィンドウのハンドル。</param>
        /// <returns> ウィンドウがフォア グラウンドに設定されている場合、値は 0 以外になります。フォア グラウンドに設定されていない場合、値は 0 になります。</returns>
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion
    }
}
