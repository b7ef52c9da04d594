/*
 * Wraps the spooler's DocumentPropertiesW so callers work with DEVMODE objects instead of raw
 * pointers. DocumentProperties and OpenPrinterDialog both use the same two-call sequence: a first
 * call with mode 0 and no buffers returns the size a DEVMODE needs, that many bytes are taken from
 * the unmanaged heap, and a second call fills them. DocumentProperties only reads or merges
 * settings, while OpenPrinterDialog also shows the driver's property sheet and, when the user
 * confirms, replaces the caller's DEVMODE through its ref parameter. OpenPrinter and ClosePrinter
 * expose the printer-handle calls these methods take a handle from.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using System.IO.Packaging;

using System.Windows;
using System.Windows.Interop;


namespace Obtato.CommonApp.Print.Win32Wrapper
{
    #region inner class
    /// <summary>
    /// Adapts a raw window handle to the Windows Forms IWin32Window interface; the handle is simply
    /// stored and returned.
    /// </summary>
    internal class Win32Window : System.Windows.Forms.IWin32Window
    {
        #region IWin32Window メンバ

        public IntPtr Handle
        {
            get;
            set;
        }

        #endregion
    }
    #endregion
    public class Win32API
    {

        /// <summary>
        /// Declared with CharSet.Unicode and an LPWStr device name, which is why the resulting
        /// buffers are wrapped as DEVMODE with Encoding.Unicode.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode)]
        private static extern Int32 DocumentPropertiesW(
            IntPtr hwnd,                        // 親の窓ハンドル
            IntPtr hPrinter,                    // プリンタオブジェクトのハンドル
            [MarshalAs(UnmanagedType.LPWStr)]   // プリンタ名
            string pDeviceName,                 // デバイス名
            IntPtr pDevModeOutput,              // DEVMODE構造体のアドレス（NULLならバッファサイズを返す）
            IntPtr pDevModeInput,               // ユーザー指定の設定構造体（入力に使わないならゼロを指定）
            Int32 fMode);                       // ダイアログの動作命令

        [DllImportAttribute("winspool.drv", SetLastError = true)]
        public static extern int ClosePrinter(
            IntPtr hPrinter);				// ハンドルオブジェクト

        [DllImportAttribute("winspool.drv")]
        public static extern Int32 OpenPrinter(
            string pPrinterName,			// プリンタの名前
            out IntPtr phPrinter,			// 取得するハンドルオブジェクト
            IntPtr pDefault);				// デフォルト構造体のアドレス


        public static int DocumentProperties(
            IntPtr hWnd, 
            IntPtr hPrinter, 
            string device, 
            out DEVMODE outmode, 
            DEVMODE inmode)
        {
            // 入力用のデバイスモード
            IntPtr pIn = System.IntPtr.Zero;
            // デバイスモードを受け取るアドレス
            IntPtr buf = IntPtr.Zero;
            // フォームに返す値
            int mode = 0x02;        // 出力バッファに書き込む
            int res = 0;

            // 入力用のデバイスモードがnullでなければ
            if (inmode != null)
            {
                // ポインタを設定
                pIn = inmode.BufferPtr;
                // モードにDM_IN_BUFFERを設定
                mode |= 0x08;		// 入力にデバイスモードを使用
            }

            // With fMode 0 and no buffers, the function returns the required DEVMODE size in
            // bytes, which sizes the allocation on the next line.
            res = DocumentPropertiesW(hWnd, hPrinter, device, System.IntPtr.Zero, System.IntPtr.Zero, 0);
            buf = Marshal.AllocHGlobal(res);
            // Mode 0x02 alone copies the driver's current settings out; with 0x08 added, the input
            // DEVMODE's settings are merged in first. The return value is passed back unchanged
            // and is negative on failure.
            res = DocumentPropertiesW(hWnd, hPrinter, device, buf, pIn, mode);

            // 出力用のデバイスモードにポインタを設定
            outmode = new DEVMODE(buf,true,Encoding.Unicode);
            return res;
        }


        // プリンタのプロパティダイアログを表示するメソッド
        public static int OpenPrinterDialog(IntPtr hWnd,IntPtr hPrinter, string device,ref DEVMODE devmode)
        {
            #region 親ウィンドウ設定します
            // Handleプロパティを取得出来ない場合、親のハンドル(親からの参照渡しが必要)
            if (hWnd == System.IntPtr.Zero)
            {
                    // When the caller gave no handle, the WPF main window becomes the dialog's
                    // owner; with no application or no main window, hWnd stays zero.
                    if (Application.Current != null)
                    {
                        if (Application.Current.MainWindow != null)
                        {
                            WindowInteropHelper windowArg = new WindowInteropHelper(Application.Current.MainWindow);
                            hWnd = windowArg.Handle;
                        }
                    }
            }
            #endregion
            #region プリンタ関数設定

            // プロパティダイアログで使う命令。既定値を取得する場合は、関数の呼び出し方が特殊
            int res = 0;
            // DM_OUT_BUFFER | DM_IN_PROMPT | DM_IN_BUFFER
            int mode = 0x0E;
            // 書く設定に対してのデバイスポインタ
            IntPtr buf;
            // 書く設定に対してのデバイスモード
            DEVMODE devmodebuf;

            // 関数の仕様なのか分からないが、二回呼び出す必要があるみたい
            // 一回目は、値がいらない場合に使うらしいが、バッファサイズを取得する
            res = DocumentPropertiesW(hWnd, hPrinter, device, System.IntPtr.Zero, System.IntPtr.Zero, 0);

            // バッファを作成(取得した値のサイズ分)
            buf = Marshal.AllocHGlobal(res);

            // デバイスモードを保持
            devmodebuf = new DEVMODE(buf, Encoding.Unicode);

            // プロパティ画面を表示
            res = DocumentPropertiesW(hWnd, hPrinter, device, buf, devmode.BufferPtr, Convert.ToInt32(mode));
            // With the prompt flag, the call returns 1 when the user presses OK; the caller's old
            // DEVMODE is then disposed and replaced by the new buffer. Otherwise the new buffer is
            // disposed and the caller's settings stay as they were.
            if (res == 1)
            {
                // プロパティ画面で更新した場合
                devmode.Dispose();

                devmode = devmodebuf;
            }
            else
            {
                // プロパティ画面で更新ない場合　or キャンセルした場合
                devmodebuf.Dispose();
            }
            #endregion

            return res;
        }
    }
}
