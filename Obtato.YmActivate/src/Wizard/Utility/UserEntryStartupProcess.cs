using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;

namespace Obtato.YmActivate.Wizard.Utility
{
    /// <summary>
    /// ユーザー登録のプログラム (ライセンス認証管理と同じフォルダーの YmUserRegist.exe) を起動します。
    /// お客様番号が登録済みの製品では起動しません。
    /// </summary>
    public sealed class UserEntryStartupProcess : IDisposable
    {
        private const string ProcessName = "YmUserRegist";

        private static readonly Logger logger = new Logger();

        private Process process;

        /// <summary>
        /// ユーザー登録の画面がすでに開いていれば前面に出して true を返します。
        /// </summary>
        public static bool Activate()
        {
            var running = Process.GetProcessesByName(ProcessName);
            try
            {
                var window = running.Select(p => p.MainWindowHandle).FirstOrDefault(h => h != IntPtr.Zero);
                if (window == IntPtr.Zero)
                {
                    return false;
                }
                NativeMethods.SetForegroundWindow(window);
                return true;
            }
            finally
            {
                foreach (var p in running)
                {
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// 製品のお客様番号が未登録ならユーザー登録のプログラムを起動します。
        /// </summary>
        /// <param name="modulePath">製品の実行ファイルのパス</param>
        /// <param name="isCalledDirectly">true なら画面が開くまで、false ならユーザー登録が終わるまで待ちます。</param>
        public void Run(string modulePath, bool isCalledDirectly)
        {
            if (UserRegistration.IsAccountInfoFileExists(new ProductInfo(modulePath)))
            {
                return;
            }
            string exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ProcessName + ".exe");
            if (!File.Exists(exePath))
            {
                logger.Warn(new MaintenanceCode(19022), "ユーザー登録のプログラムが見つかりません。" + exePath);
                return;
            }
            this.process = Process.Start(new ProcessStartInfo(exePath) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exePath) });
            if (isCalledDirectly)
            {
                this.process.WaitForInputIdle();
            }
            else
            {
                this.process.WaitForExit();
            }
        }

        public void Dispose()
        {
            if (this.process != null)
            {
                this.process.Dispose();
                this.process = null;
            }
        }

        private static class NativeMethods
        {
            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            internal static extern bool SetForegroundWindow(IntPtr hWnd);
        }
    }
}
