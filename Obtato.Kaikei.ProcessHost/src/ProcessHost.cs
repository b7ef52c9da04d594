using System;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using log4net;
using Obtato.Kaikei.Shotoku.ProcessActivator;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku {
    class ProcessHost {
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();
        const int FatalErr_Visible = -2;
        const int Errcode = -1;

        /// <summary>
        /// DEBUG ビルドをしているにも関わらず、AppData/Obtato/Config/Obtato.Kaikei.ProcessHost.exe.config
        /// が上書きされてしまった場合、App.config がのCondigurationに DebugPause が無いので、void DebugPause() 
        /// が常に実行され、プロセス起動時にメッセージボックスが開いてしまう現象が起きる。そのために DEBUG
        /// ビルドをしているが Config ファイルがリリース版になっている場合のExceptionをCatch して Debugger.Attach()
        /// されていない場合のみ実行する。
        /// </summary>
        [Conditional("DEBUG")]
        private static void DebugPause() {
            AppSettingsReader asr = new AppSettingsReader();
            bool ret = false;
            try {
                // A config file lacking DebugPause makes GetValue throw InvalidOperationException;
                // it is swallowed so the flag stays false and no dialog appears.
                ret = (bool)asr.GetValue("DebugPause", typeof(bool));
            } catch (System.InvalidOperationException) {
            }
            
            // If "DEBUG" is defined and "DebugPause" is true, then the process stops in here.
            // In this situation you will be able to attach to children process!
            if (ret && !Debugger.IsAttached) {
                String text = String.Format("{0}(PID={1},PATH={2}) が起動しました。\nプロセスのアタッチが可能です。",
                    Assembly.GetEntryAssembly().GetName().Name,
                    Process.GetCurrentProcess().Id,
                    Assembly.GetEntryAssembly().Location);
                String caption = "DEBUG 用";

                MessageBox.Show(text, caption);
            }
        }

        /// <summary>
        /// The native message box needs a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args) {
            log.Info("Process Start");

            // Without a pipe identifier nothing can run; this path returns 0, not an error code.
            if (args.Length < 1) {
                // pipeid が指定されていないと起動できないので終了。
                Console.Out.WriteLine("usage : {0} <pipeid>", AppDomain.CurrentDomain.SetupInformation.ApplicationName);
                return 0;
            }

            try {
                IProcess runner = HardProcessRunner.Run(args[0]);
                // A null runner is treated as success with exit code 0.
                int ret = runner != null ? runner.ExitCode : 0;
                // 致命的なエラーの場合は -2 が返ってくる
                // このままだと Process Host が呼び出し元に -2 という変な値を返してしまいかねないので
                // -1 を返すようする・・・あまりいい対応ではないけど取り急ぎ
                if (ret == FatalErr_Visible) {
                    MessageBox.Show(
                        Properties.Resources.MSG_0005,
                        Properties.Resources.モジュール名称,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = Errcode;
                }
                return ret;
            }
            // 致命的なエラーの場合はここに飛んでくる。
            catch (Exception e) {
                log.Fatal(e);
                return Errcode;
            }
        }
    }
}
