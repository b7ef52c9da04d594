/*
 * Talks to a separate viewer window found only by its exact title, and to a shared-memory slot
 * holding the main form's window handle. Send copies a UTF-8 string into unmanaged memory and
 * delivers it with WM_COPYDATA, passing the caller's handle as wParam and a mode code as dwData.
 * SendClose sends WM_CLOSE to the same window. When the window is missing, both show a message box
 * and send nothing. SetKaikeiHandleToMMF stores a handle that GetKaikeiHandleFromMMF reads back,
 * and the reader returns zero when the shared memory was never created.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    /// <summary>
    /// ビューアー共通クラス
    /// </summary>
    public class ViewerCommon
    {
        //ビューアータイトル
        private readonly string ViewerTitle = "弥生 証憑ビューアー";

        //下記ビューアーで対応しているメッセージのみ列挙
        // WM_COPYDATA : プロセス間データ通信
        public const int WM_COPYDATA = 74;
        // WM_CLOSE: 終了
        public const int WM_CLOSE = 16;

        // カスタム定義WPARAMメッセージ
        public const int COPYDATA_DWDATA_NOT_UPLOAD = 0;    // アップロード不可指定
        public const int COPYDATA_DWDATA_CAN_UPLOAD = 10;   // アップロード可能指定
                                                            //ビューアー内で記帳関数を呼び出しているため、固定の値で送らないと正常に処理が実施できない
        public const int COPYDATA_DWDATA_REFRESH = 20;      // アップロードされたデータを取得する指定

        /// <summary>
        /// プロセス間データ通信でビューアーにメッセージを送る
        /// </summary>
        /// <param name="message">移送するメッセージ文字列</param>
        /// <param name="handle">記帳システムのメインフォームWindowのハンドルインスタンス(Int32)メッセージの送り先がハンドル処理する</param>
        /// <param name="dwData">WPARAM。対応するメッセージを送る</param>
        public void Send(string message, int handle, int dwData)
        {
            // A null class name makes FindWindow match on the title alone, so whichever top-level
            // window has exactly this title receives the data; 0 means none was found.
            int hWnd = NativeMethods.FindWindow(null, ViewerTitle);
            if (hWnd == 0)
            {
                MessageBox.Show("相手Windowのハンドルが取得できません");
                return;
            }
            COPYDATASTRUCT data = new COPYDATASTRUCT();
            // cbData counts UTF-8 bytes, not characters, and no terminating zero is added, e.g.
            // "ab" gives 2 bytes while a single kana gives 3; the receiver must rely on cbData to
            // find the end of the text.
            byte[] sarData = Encoding.UTF8.GetBytes(message);

            data.dwData = (IntPtr)dwData;
            data.cbData = sarData.Length;
            // lpData starts as zero so the finally block frees only a buffer that was actually
            // allocated, even if AllocHGlobal throws.
            data.lpData = IntPtr.Zero;
            try
            {
                data.lpData = Marshal.AllocHGlobal(sarData.Length);
                Marshal.Copy(sarData, 0, data.lpData, sarData.Length);

                // SendMessage blocks until the viewer has handled the message, so the buffer can
                // be freed right after; freeing it before the call returned would hand the viewer
                // invalid memory.
                NativeMethods.SendMessage(hWnd, WM_COPYDATA, handle, ref data);
            }
            finally
            {
                if (data.lpData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(data.lpData);
                }
            }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public int Send(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, string svcContractId)
        {
            // Returns 0 whether or not the viewer is found, and its other parameters are not read.
            int result = 0;
            int hWnd = NativeMethods.FindWindow(null, ViewerTitle);
            if (hWnd == 0)
            {
                MessageBox.Show("相手Windowのハンドルが取得できません");
                return result;
            }

            return result;
        }

        /// <summary>
        /// プロセス間データ通信でビューアーを強制終了する
        /// </summary>
        public void SendClose()
        {
            int hWnd = NativeMethods.FindWindow(null, ViewerTitle);
            if (hWnd == 0)
            {
                MessageBox.Show("相手Windowのハンドルが取得できません");
                return;
            }
            // Both message parameters are zero, and the call returns only after the viewer's
            // window procedure has processed the close request.
            NativeMethods.SendMessage(hWnd, WM_CLOSE, 0, 0);
        }

        /// <summary>
        /// ビューアーが存在しているかをタイトルで判定する
        /// </summary>
        /// <returns>ビューワーのハンドル 0は存在しない</returns>
        public int FindWindow()
        {
            return NativeMethods.FindWindow(null, ViewerTitle);
        }

        /// <summary>
        /// 記帳側のメインフォームWindowのハンドルを共有メモリから取る
        /// </summary>
        /// <returns>ビューワーに渡すIntPtr</returns>
        public IntPtr GetKaikeiHandleFromMMF()
        {
            // Stays IntPtr.Zero when no shared memory with this name exists, so zero tells the
            // caller that no handle was stored.
            IntPtr handle = IntPtr.Zero;
            // ビューアーから読み出しデータを取得します
            using (var mmf = new MMFManager(Resources.MMFNameKaikeiHandle))
            {
                //mmfが対象のプロセスで生成されたかどうかを確認する。
                if (mmf.IsExist())
                {
                    //生成対象のプロセスで使用するメモリであるため結果を取得する。
                    mmf.Open();
                    var str = mmf.Read<KaikeiHandleInfo>();
                    handle = str.Handle;
                }
            }

            return handle;
        }

        /// <summary>
        /// 記帳側のメインフォームWindowのハンドルを共有メモリに送る
        /// </summary>
        /// <param name="handle">記帳用のメインフォームWindowのハンドルをもらう</param>
        public void SetKaikeiHandleToMMF(IntPtr handle)
        {
            // 共有メモリに記帳デスクトップのハンドルをを送る
            KaikeiHandleInfo param = new KaikeiHandleInfo();
            param.Handle = handle;
            using (var mmf = new MMFManager(Resources.MMFNameKaikeiHandle))
            {
                //mmfが対象のプロセスで生成されたかどうかを確認する。
                if (!mmf.IsExist())
                {
                    // Setup runs only when the shared memory does not exist yet; otherwise the
                    // write goes to the existing one and replaces the previously stored handle.
                    mmf.Setup<KaikeiHandleInfo>();
                }
                mmf.WriteOpen();
                mmf.Write<KaikeiHandleInfo>(param);
            }
        }

        /// <summary>
        /// Windowsネイティヴ呼出し処理
        /// </summary>
        private static class NativeMethods
        {
            /// <summary>
            /// Window handles are declared as int and callers test them against 0; the Unicode
            /// charset lets the Japanese title match exactly.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern int FindWindow(string lpClassName, string lpWindowName);
            /// <summary>
            /// This overload passes the structure by reference as lParam; its fields are declared
            /// in the same order as the native COPYDATASTRUCT.
            /// </summary>
            [DllImport("User32.dll", EntryPoint = "SendMessage")]
            public static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
            [DllImport("User32.dll", EntryPoint = "SendMessage")]
            public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);
        }

        /// <summary>
        /// データ転送用構造体クラス
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>dwData=WPARAM</summary>
            public IntPtr dwData;
            /// <summary>cbData=データのバイト数</summary>
            public int cbData;
            /// <summary>lpData=データへのポインタ</summary>
            public IntPtr lpData;
        }
    }
}
