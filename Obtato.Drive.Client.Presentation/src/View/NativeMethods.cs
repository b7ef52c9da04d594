using System;
using System.Runtime.InteropServices;

namespace Obtato.Drive.Client.Presentation.View
{
    #region メソッド

    /// <summary>
    /// Win32APIを呼び出すメソッド定義クラス
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// ウインドウに関する情報を返す
        /// (32ビット用)
        /// </summary>
        /// <param name="hWnd">HWND</param>
        /// <param name="nIndex">オフセット値</param>
        /// <returns>指定したオフセットの32ビット値</returns>
        [DllImport("user32.dll")]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// 32ビット値を、指定したウィンドウの指定したオフセットに設定する。 
        /// </summary>
        /// <param name="hWnd">HWND</param>
        /// <param name="nIndex">オフセット値</param> 
        /// <param name="dwNewLong">新規ビット値</param> 
        /// <returns>成功の場合は、指定した32ビット整数値の前回の値</returns>
        [DllImport("user32.dll")]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// ビットマップのハンドルを削除し、これが使用していたシステムリソースを解放する
        /// </summary>
        /// <param name="hObject">ビットマップのハンドル</param>
        /// <returns>削除できた場合はTrue</returns>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        internal static extern bool DeleteObject(IntPtr hObject);
    }

    #endregion
}
