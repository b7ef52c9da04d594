/*
 * Delivers data to the main window of a running process that belongs to the current Windows user.
 * The data goes either as a JSON string carried in a WM_COPYDATA message, or as a bare message
 * numbered from WM_USER. Both Send overloads first find the process through QueryProcess and throw
 * MyPortalNotActivatedException when none is found. QueryMainWindowHandle then picks the window
 * that receives the message. A nonzero SendMessage result is reported as true.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SendMessage
{
    public class MessageSender : IMessageSender
    {
        /// <summary>
        /// 指定データを送信する。
        /// </summary>
        /// <typeparam name="T">送信するデータ</typeparam>
        /// <param name="data">送信するデータ</param>
        /// <param name="processName">プロセス名</param>
        /// <returns>送信可否</returns>
        public bool Send<T>(T data, string processName) where T : class
        {
            var jsonStr = JsonUtility.ToJsonString(data);

            using (var p = this.QueryProcess(processName))
            {
                // Null means no process with this name is owned by the current user.
                if (p == null) throw new MyPortalNotActivatedException("先にコミュニケーションセンターを起動させること");

                // The handle can be IntPtr.Zero if the process owns no top-level window.
                var hwnd = this.QueryMainWindowHandle(p);
                var cds = new NativeMethods.COPYDATASTRUCT();
                cds.lpData = IntPtr.Zero;
                cds.dwData = IntPtr.Zero;
                cds.cbData = jsonStr.Length * 2;

                try
                {
                    // The buffer is unmanaged memory. SendMessage waits for the receiver to handle
                    // WM_COPYDATA, so the buffer can be freed in the finally block once the call
                    // returns.
                    cds.lpData = Marshal.StringToHGlobalAnsi(jsonStr);
                    // True only when the receiving window procedure returns a nonzero value.
                    return NativeMethods.SendMessage(hwnd, NativeMethods.WM_COPYDATA, 0, ref cds) != 0;
                }
                finally
                {
                    if (cds.lpData != IntPtr.Zero) Marshal.FreeHGlobal(cds.lpData);
                    cds.lpData = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// 文字を伴わないメッセージを送信する
        /// </summary>
        /// <param name="message"></param>
        /// <param name="processName"></param>
        /// <returns></returns>
        public bool Send(int message, string processName)
        {
            using (var p = this.QueryProcess(processName))
            {
                if (p == null) throw new MyPortalNotActivatedException("先にコミュニケーションセンターを起動させること");

                var hwnd = this.QueryMainWindowHandle(p);
                // No payload goes with this message, so the structure stays empty.
                var cds = new NativeMethods.COPYDATASTRUCT();
                cds.dwData = IntPtr.Zero;
                cds.cbData = 0;
                cds.lpData = IntPtr.Zero;

                // The caller's number is an offset from WM_USER; for example, message 5 is sent as
                // WM_USER + 5, which is 0x405.
                return NativeMethods.SendMessage(hwnd, NativeMethods.WM_USER + message, 0, ref cds) != 0;
            }
        }

        /// <summary>
        /// ウインドウハンドルの検索
        /// </summary>
        /// <param name="p">プロセス</param>
        /// <returns>ウインドウハンドル</returns>
        private IntPtr QueryMainWindowHandle(Process p)
        {
            // The main window handle reported by Process is used when it is available; enumeration
            // is only the fallback.
            if (p.MainWindowHandle != IntPtr.Zero) return p.MainWindowHandle;

            IntPtr hwTarget = IntPtr.Zero;
            // The lambda writes into hwTarget. Returning 0 stops EnumWindows, so the first
            // enumerated window owned by the process wins.
            NativeMethods.EnumerateWindowsCallback cb = (hwnd, lParam) =>
            {
                NativeMethods.GetWindowThreadProcessId(hwnd, out int pid);
                if (pid == p.Id)
                {
                    hwTarget = hwnd;
                    return 0;   // 取得できたので終了
                }
                return 1;   // まだなので継続
            };
            NativeMethods.EnumWindows(cb, 0);
            return hwTarget;
        }

        /// <summary>
        /// WMIQueryでCreateさせたセンターのProcessを検索する
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <returns>Process</returns>
        private Process QueryProcess(string processName)
        {
            var currentUserName = Environment.UserName;
            // Only processes in this snapshot by name can be returned, even if the WMI query
            // reports others.
            Process[] ccProcessArr = Process.GetProcessesByName(processName);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                string.Format(Resources.WMIQuery_CCProcess, processName)))
            {
                using (ManagementObjectCollection ccCollection = searcher.Get())
                {
                    foreach (var obj in ccCollection)
                    {
                        var pid = Int32.Parse(obj["ProcessId"].ToString());
                        object[] userInfo = new object[2];

                        if (obj is ManagementObject m)
                        {
                            // GetOwner fills userInfo[0] with the user name and userInfo[1] with
                            // the domain. Only the user name is compared, so the domain is
                            // ignored.
                            m.InvokeMethod("GetOwner", userInfo);
                            var cc = ccProcessArr.FirstOrDefault(p => p.Id == pid && currentUserName == (string)userInfo[0]);
                            if (cc != null)
                            {
                                return cc;
                            }
                        }
                    }
                }
            }

            // Reached when no WMI result maps to a process in the snapshot owned by the current
            // user.
            return null;
        }
    }
}
